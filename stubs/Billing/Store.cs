// Stand-in for the app store's billing service, which is not rebuilt here: every purchase
// answers unpaid. Only a test's own call (answerPaid, visible to the tests alone) makes it answer
// paid; no setting, start option or command does.
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("tests")]

namespace Billing
{
	public static class Store
	{
		internal static bool answerPaid;

		/// <summary>Asks the store to buy a product; true when it answers paid.</summary>
		public static bool Purchase(string product)
		{
			Engine.Report($"store: {product} answered {(answerPaid ? "paid" : "unpaid")}");
			return answerPaid;
		}
	}
}
