using Soomla.Store;

/// <summary>
/// The store's asset definition handed to Soomla: the one item sold, "remove_ads", a lifetime good.
/// </summary>
public class PurchaseManager : IStoreAssets {

	public VirtualGood[] GetGoods () {
		return new VirtualGood[] { new LifetimeVG ("Remove Ads", "remove_ads") };
	}
}
