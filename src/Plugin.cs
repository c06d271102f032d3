/*
 * Plugin that loads no assets during setup and, at runtime, hands two assets to the loader
 * registered as "h3vr.otherloader": one as item data and one as unordered late items. The runtime
 * stage runs them through the returned pipeline enumerator.
 */
using BepInEx;
using Stratum;
using Stratum.Jobs;
using System.Collections;

namespace TordaLio.Bizon;

[BepInDependency("h3vr.otherloader", BepInDependency.DependencyFlags.SoftDependency)]
[BepInDependency("nrgill28.Sosiga.Breadbox")]
[BepInDependency("nrgill28.Sosiga.Stratum")]
[BepInPlugin("nrgill28.Sosiga.TordaLio.PP-Bizon", "TordaLio: Bizon Module PP", "1.1.0.0")]
public sealed class Plugin : StratumPlugin
{
    public override void OnSetup(IStageContext<Empty> ctx)
    {}

    public override IEnumerator OnRuntime(IStageContext<IEnumerator> ctx)
    {
        var pipeline = new AssetPipeline<IEnumerator>(ctx);
        LoadItemsOntoSpawnlocks(pipeline);
        // The late unordered asset is added after the item data asset.
        LoadUnorderedItemsOntoSpawnlocksLate(pipeline);
        // The assets only load as this enumerator is driven by the runtime stage.
        return pipeline.GetEnumerator();
    }

    internal void LoadItemsOntoSpawnlocks(AssetPipeline<IEnumerator> pipeline)
    {
        pipeline.AddAsset("h3vr.otherloader", "item_data", "any_ppbizon");
    }
    internal void LoadUnorderedItemsOntoSpawnlocksLate(AssetPipeline<IEnumerator> pipeline)
    {
        pipeline.AddAsset("h3vr.otherloader", "item_unordered_late", "late_any_ppbizon");
    }
}
