using UnityEngine;
using System.Collections;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class CharacterStoryPanel : MonoBehaviour {
	#region Porpoerties
    protected Transform _transform;
	
    public GameObject base_GO;
    Transform _base_T;

    public BoxCollider boxCollider;

    public TextContent name_TM;
    public TextContent story_TM;
    
    public GameObject texture_GO;
    
    string storyName;
    string story;
    
    public ScrollMessage scrollMsg;

    public tk2dSprite foregroundBlock_Sprite;
	#endregion
    float FOREGROUND_FADE_LASTING = 0.1f;
    float FADE_LASTING = 0.3f;

    void Setup(Card card, string in_Name, string in_Story, Transform parentTo, tk2dSprite foreground=null)
    {
        Boot_Prefab_Library.DestroyNewAndBouns = true;

        storyName = in_Name;
        story = in_Story;
        name_TM.text = storyName;
        story_TM.text = story;

        texture_GO.SetActive(false);

        if(_transform == null)
            _transform = transform;

        transform.parent = parentTo;
        transform.localPosition = new Vector3(0f, 0f, parentTo.localPosition.z - 40);
        transform.localScale = new Vector3(1, 1, 1);

        foregroundBlock_Sprite=foreground;
    }

    private void SetMonster(Card card)
    {
        Debug.Log("Character Story Panel SetMonster Monster ID from MonsterLibrary" + card.monsterId);
		Debug.Log(" CharacterStoryPanel GetXmlData(mon, card, null, 0.25f, 0)");
        Monster mon = new Monster(card);
        mon.GetXmlData(card.monsterId);
        mon.bodyScale = 0.25f;
        mon.loadTexture(base_GO, 0, null, true);

    }

    public void FadeInForeground()
    {
        if (foregroundBlock_Sprite != null)
        {
            TweenAlpha[] ta = foregroundBlock_Sprite.GetComponents<TweenAlpha>();
            ta[0].enabled = true;
            ta[0].from = 0;
            ta[0].to = 0.75f;
            ta[0].duration = FOREGROUND_FADE_LASTING;
            ta[0].Play(true);
            ta[1].from = 0;
            ta[1].to = 0.75f;
            ta[1].duration = FOREGROUND_FADE_LASTING;
            ta[1].Play(true);
        }
    }

    public void FadeOutForeground()
    {
		if(foregroundBlock_Sprite != null)
		{
			TweenAlpha[] ta = foregroundBlock_Sprite.GetComponents<TweenAlpha>();
			ta[0].from = 0.75f;
			ta[0].to = 0;
			ta[0].duration = FOREGROUND_FADE_LASTING;
			ta[0].enabled = true;
			ta[0].Play(true);
			ta[1].from = 0.75f;
			ta[1].to = 0;
			ta[1].duration = FOREGROUND_FADE_LASTING;
			ta[1].enabled = true;
			ta[1].Play(true);
		}
    }

    public void ResetForeground()
    {
        if (foregroundBlock_Sprite != null)
        {
            TweenAlpha[] ta = foregroundBlock_Sprite.GetComponents<TweenAlpha>();
            ta[0].enabled = false;
            ta[0].from = 0;
            ta[0].to = 0.75f;
            ta[0].duration = FOREGROUND_FADE_LASTING;
            ta[1].from = 0;
            ta[1].to = 0.75f;
            ta[1].duration = FOREGROUND_FADE_LASTING;
        }
    }

    public void Show(Card card,string in_Story,Transform parentTo,tk2dSprite foreground=null)
    {
        Setup(card,"",in_Story,parentTo,foreground);

        if (card != null)
            SetMonster(card);
        else
            texture_GO.SetActive(false);
		
        StartCoroutine(_Prompt());
    }


    public void Kill()
    {
        StartCoroutine(_Dismiss(null));
    }

    private IEnumerator _Prompt()
    {
        float timer = FADE_LASTING;
        while (timer > 0)
        {
            timer -= Time.deltaTime;
            yield return null;
        }
        texture_GO.SetActive(true);
    }

    private IEnumerator _Dismiss(System.Action in_completeAction = null)
    {
        float timer = FADE_LASTING / 2;
        while (timer > 0)
        {
            timer -= Time.deltaTime;
            yield return null;
        }
        if (in_completeAction != null) in_completeAction();
        Destroy(this.gameObject);
    }
}
