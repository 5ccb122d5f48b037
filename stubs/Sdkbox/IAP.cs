// Stand-in for the Sdkbox in-app purchase plug-in: no network; the store answers on the next frame, unpaid unless a test sets testAnswersPaid.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sdkbox
{
	public class Product
	{
		public string name;
		public string id;
		public string price;
	}

	public class IAP : MonoBehaviour
	{
		/// <summary>Tests only: the billing answers paid.</summary>
		public static bool testAnswersPaid = false;

		// The plug-in's callbacks, wired by the scene.
		public Action<Product> onSuccess;
		public Action<Product, string> onFailure;
		public Action<Product> onCanceled;
		public Action<Product> onRestored;
		public Action<Product[]> onProductRequestSuccess;
		public Action<string> onProductRequestFailure;
		public Action<string> onRestoreComplete;
		public Action<bool> onInitialized;

		List<Product> products = new List<Product>();

		/// <summary>Host: a product configured for the store.</summary>
		public void addProduct(string id, string name, string price)
		{
			products.Add(new Product { id = id, name = name, price = price });
		}

		List<Action> answers = new List<Action>();

		void Start()
		{
			if (onInitialized != null) onInitialized(true);
		}

		// The store answers on a later frame, as a real one does (the caller shows its loading screen first).
		void Update()
		{
			Action[] due = answers.ToArray();
			answers.Clear();
			foreach (Action answer in due) answer();
		}

		public void getProducts()
		{
			answers.Add(() => { if (onProductRequestSuccess != null) onProductRequestSuccess(products.ToArray()); });
		}

		public void refresh()
		{
			getProducts();
		}

		public void purchase(string id)
		{
			Product product = products.Find(p => p.id == id) ?? new Product { id = id };
			if (testAnswersPaid) answers.Add(() => { if (onSuccess != null) onSuccess(product); });
			else answers.Add(() => { if (onFailure != null) onFailure(product, "payment not made"); });
		}

		public void restore()
		{
			answers.Add(() => { if (onRestoreComplete != null) onRestoreComplete("nothing restored"); });
		}
	}
}
