/*
 * Supplies the Bell body model by loading the "bell" prefab from the shared asset bundle.
 */
using UnityEngine;
using ModelReplacement;

namespace BOCW
{
    public class MRBELL : BodyReplacementBase
    {
        protected override GameObject LoadAssetsAndReturnModel()
        {
            return Assets.MainAssetBundle.LoadAsset<GameObject>("bell");
        }
    }
}
