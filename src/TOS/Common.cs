/*
 * Loads the landing icon prefab from Resources, adds it under an optional parent and gives its
 * checkbox the sprite collection. When the collection is null, nothing is created.
 */
using UnityEngine;

namespace TOS {
	public class Common {
		
		#region private
		
		public class GetPath {

			
		}
		
		#endregion
		
		
		#region Public
		
		public static void SetSpriteCollectionData(
			tk2dSpriteCollectionData cData, Texture2D texture,
			Transform parentTransform = null) {
			if(cData == null)
				return;
			
			//Setup
			Object prefLandingIcon = Resources.Load("Landing/Landing_UI/LRes_Landingicon", typeof(Object));
			GameObject oLandingIcon = NGUITools.AddChild (parentTransform != null ? parentTransform.gameObject : null, prefLandingIcon as GameObject);
			tk2dUIStateCheckbox UIBtn = oLandingIcon.GetComponent<tk2dUIStateCheckbox> ();
			UIBtn.SetCollectionData(cData);
		}
		
		#endregion
	}	
}
