// Stand-in for the in-app billing service (IAP). No store is reached here: the product list comes
// back empty and every purchase is answered unpaid. The store's answer is a delegate so that a test
// can stand in for a paying store; nothing outside the tests sets it.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class IAP
{
	/// <summary>
	/// Whether the store took the payment for the product.
	/// </summary>
	public static Func<string, bool> store = productId => false;

	public static void init(string licenseKey)
	{
		Debug.Log("IAP.init");
	}

	public static void requestProductData(string[] iosProductIds, string[] androidSkus, Action<List<string>> completion)
	{
		completion(new List<string>());
	}

	public static void purchaseConsumableProduct(string productId, Action<bool> completion)
	{
		bool paid = store(productId);
		Debug.Log("IAP.purchaseConsumableProduct " + productId + (paid ? " paid" : " unpaid"));
		completion(paid);
	}
}
