using System;
using UnityEngine;

namespace ResourcesManager
{
    /// <summary>
    /// Loader of the game's reusable interface and animation templates, named by ID; the template of
    /// X_Prefab is loaded from the unpacked bundles' file X, else from Resources "Prefabs/X".
    /// </summary>
    public class PrefabLoader : iMonoBehaviour
    {
        /// <summary>
        /// Values are fixed and run from 0 to 44 without gaps, so any stored or serialized number
        /// keeps its meaning. Add new entries at the end with the next number rather than
        /// renumbering.
        /// </summary>
        public enum ID
        {
            LuckyDrawFriendOption_Prefab = 0,
            MenuIcon_Prefab = 1,
            GridViewDataCardIcon_Prefab = 2,
            RadioButton_Prefab = 3,
            InventoryFilter_Prefab = 4,
            SortingOptionButton_Prefab = 5,
            Badge_Prefab = 6,
            CardView_Prefab = 7,
            SimplePopUpDialog_Prefab = 8,
            CardViewRareStar_Prefab = 9,
            CardGetAnimation_Prefab = 10,
            CardNewAnimation_Prefab = 11,
            CardChangedAnimation_Prefab = 12,
            EvolutionAnimation_Prefab = 13,
            AudioList_Prefab = 14,
            PresetAnimation_Prefab = 15,
            CardViewBase_Prefab = 16,
            CA_Diamond_Prefab = 17,
            CA_FriendPoint_Prefab = 18,
            CA_FriendSlot_Prefab = 19,
            CA_Gold_Prefab = 20,
            CA_Inventory_Prefab = 21,
            CA_NewZone_Prefab = 22,
            CA_Stamina_Prefab = 23,
            UtilitySlider_Prefab = 24,
            BreakRecordAnimation_Prefab = 25,
            CardLvUpAnimation_Prefab = 26,
            LevelupAnimation_Prefab = 27,
            SkillLvUpAnimation_Prefab = 28,
            StageClearAnimation_Prefab = 29,
            WorldMapBduck_Prefab = 30,
            WorldMapReward_Prefab = 31,
            WorldMapFixedTimeReward_Prefab = 32,
            ScrollMenuOptionRankingUser_Prefab = 33,
            BetterRanking_Prefab = 34,
            DialogShareTA_Prefab = 35,
            Checkbox_Prefab = 36,
            CheckboxOnly_Prefab = 37,
            HintsOnDefeat_Prefab = 38,
            RichButton_Prefab = 39,
            QZoneShare_Prefab = 40,
            RollingMessage_Prefab = 41,
            ChainGroup_Reward_DisabledItem_Prefab = 42,
            Calendar_Prefab = 43,
            DialogMessageConfirm_Prefab = 44,
        }
        /// <summary>
        /// Single shared instance, made on first use.
        /// </summary>
        private static PrefabLoader _instance = null;

        public static PrefabLoader getInstance()
        {
            if (_instance == null)
                _instance = new GameObject("PrefabLoader").AddComponent<PrefabLoader>();
            return _instance;
        }

        /// <summary>
        /// Makes an instance of the template id and hands it to onLoaded, or the template's path to
        /// onError when there is no such template; every caller asks for it at once (isAsync false).
        /// </summary>
        public void createPrefab(ID id, Action<GameObject> onLoaded, Action<string> onError, bool isAsync)
        {
            string path = "Prefabs/" + id.ToString().Replace("_Prefab", "");
            string file = BundleManager.FindFile(id.ToString().Replace("_Prefab", ""));
            GameObject template = UnityEngine.Resources.Load(file != null ? System.IO.Path.ChangeExtension(file, null) : path) as GameObject;
            if (template == null)
                onError(path);
            else
                onLoaded(Instantiate(template));
        }
    }
}
