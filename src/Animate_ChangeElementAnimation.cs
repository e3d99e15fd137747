/*
 * Plays a staged effect for one element slot. After Init, the object is enlarged for 0.36 s, and
 * then the child effect's ENLARGE_TIME is set. The effect then steps through stages 0 to 6, which
 * set the update functions and Fill values in RendererV3Cont at index row × MAX_ELEMENT_NUM +
 * element, for rows 1, 2 and 3. If MAX_ELEMENT_NUM were 6 and element 2, the rows would use
 * indices 8, 14 and 20. The effect ends by deactivating the object.
 */
using UnityEngine;

public class Animate_ChangeElementAnimation : AnimateEffect {

    public Transform myT;
    public int element;
    public int element2;

    private float ENLARGE_TIME;
    private float INIT_FAKE_TIME;

    private bool fakeInited;

    private bool _isEnlarging;
    private bool oldElement;
    private float _timePassed;
    private float _stage;

    private void Awake() {
        myT = transform;
        // The IDs are kept in float fields and cast back to int wherever they are used.
        ENLARGE_TIME = Shader.PropertyToID("_ENLARGE_TIME");
        INIT_FAKE_TIME = Shader.PropertyToID("INIT_FAKE_TIME");
    }

    /// <summary>
    /// Restarts from the enlarge phase but keeps oldElement from an earlier call. It sets
    /// INIT_FAKE_TIME on the child material only on the first call of this overload.
    /// </summary>
    public void Init(int element) {
        _isEnlarging = true;
        _timePassed = _stage = 0;
        gameObject.SetActiveRecursively(true);
        this.element = element;

        if (fakeInited == false) {
            fakeInited = true;
            transform.Find("EffectS/EffectS_yAnimation").GetComponent<EffectSAnimation>().renderer.material.SetFloat((int)INIT_FAKE_TIME, 10000000);
        }
    }

    /// <summary>
    /// This overload also sets oldElement, which chooses the row filled in stage 3. It does not
    /// touch fakeInited.
    /// </summary>
    public void Init(int element, bool oldElement) {
        _isEnlarging = true;
        _timePassed = _stage = 0;
        gameObject.SetActiveRecursively(true);
        this.element = element;
        this.oldElement = oldElement;
    }

    private void Update() {
        _timePassed += Time.deltaTime;
        if (_isEnlarging == true) {
            if (_timePassed >= 0.36f) {
                // The timer is reset so that stage 1's 0.3 s wait is measured from the end of
                // enlarging.
                _timePassed = 0;
                _isEnlarging = false;
                transform.Find("EffectS/EffectS_yAnimation").GetComponent<EffectSAnimation>().renderer.material.SetFloat((int)ENLARGE_TIME, 5);
            }
            
        }
        else {
            // Stage 0 runs once and returns, so nothing else happens on that frame.
            if (_stage == 0){
                _stage = 1;
                RendererV3Cont.instance.rendererUpdateFunctions[1*RendererV3Cont.MAX_ELEMENT_NUM + element] = Color3f.Lerp;
                RendererV3Cont.instance.Fill(0, 1 * RendererV3Cont.MAX_ELEMENT_NUM + element, 0, 0.1f);
                return;
            }
            // This is a separate if, so on the frame stage 1 finishes, stage 2 also runs.
            if (_stage == 1) {
                if (_timePassed >= 0.3f) {
                    _stage = 2;
                }
                else return;
                
            }
            // Stage 2 resets the timer and sets rows 1, 2 and 3 for this element. The else-if
            // chain below keeps stage 3 from also running on the same frame.
            if (_stage == 2) {
                _stage = 3;
                _timePassed = 0;
                RendererV3Cont.instance.rendererUpdateFunctions[1 * RendererV3Cont.MAX_ELEMENT_NUM + element] = Color3f.PowerIncrease;
                RendererV3Cont.instance.Fill(0.3f, 1 * RendererV3Cont.MAX_ELEMENT_NUM + element, 2f, 256f);
                
                RendererV3Cont.instance.rendererUpdateFunctions[2 * RendererV3Cont.MAX_ELEMENT_NUM + element] = Color3f.PowerIncrease;
                RendererV3Cont.instance.Fill(0.3f, 2 * RendererV3Cont.MAX_ELEMENT_NUM + element, 2f, 128f);

                RendererV3Cont.instance.rendererUpdateFunctions[3 * RendererV3Cont.MAX_ELEMENT_NUM + element] = Color3f.Combine;
                RendererV3Cont.instance.Fill(0.3f, 3 * RendererV3Cont.MAX_ELEMENT_NUM + element, 2 * RendererV3Cont.MAX_ELEMENT_NUM + element);
            }
            else if (_stage == 3) {
                if(_timePassed >= 0.3f){
                    _stage = 4;
                    // A large negative time keeps stage 4 waiting until Init starts the effect again.
                    _timePassed = -10000f;
                    // oldElement picks row 3 or row 1 as the slot filled with the row-2 index.
                    if(oldElement == true)
                        RendererV3Cont.instance.Fill(0, 3 * RendererV3Cont.MAX_ELEMENT_NUM + element, 2 * RendererV3Cont.MAX_ELEMENT_NUM + element);
                    else
                        RendererV3Cont.instance.Fill(0, 1 * RendererV3Cont.MAX_ELEMENT_NUM + element, 2 * RendererV3Cont.MAX_ELEMENT_NUM + element);
                }
                else return;
            }
            else if(_stage == 4){
                if (_timePassed >= 0.3f) {
                    _stage = 5;
                    RendererV3Cont.instance.rendererUpdateFunctions[2 * RendererV3Cont.MAX_ELEMENT_NUM + element] = Color3f.PowerDecrease;
                    RendererV3Cont.instance.Fill(0f, 2 * RendererV3Cont.MAX_ELEMENT_NUM + element, float2.minusOne);
                }
                else return;
            }

            else if (_stage == 5) {
                // The timer is already past 0.3 on reaching stage 5, so the object deactivates on
                // the next frame. That stops Update, leaving stage 6 as the resting value.
                if (_timePassed >= 0f) {
                    _stage = 6;
                    gameObject.SetActive(false);
                }
            }
            
        }
    }
}
