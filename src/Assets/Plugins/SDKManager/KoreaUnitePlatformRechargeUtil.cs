/*
 * Maps an in-game product key to the product code a Korean store expects.
 * GetDifferentPlatfromToRechage picks a table by platform string (google_KR, Nstore_KR or
 * Tstore_KR) and looks the key up with a switch. SetNStoreBuyId and SetTStoreBuyId give a second
 * code per key and are called directly. Every lookup returns string.Empty for an unknown platform
 * or key, so an empty result is the only failure signal.
 */
using System.Collections.Generic;

namespace Assets.Plugins.SDKManager
{
	public class KoreaUnitePlatformRechargeUtil
	{
		/// <summary>
		/// These dictionaries are declared but never filled or read; the lookups below use switch
		/// statements instead.
		/// </summary>
		private static Dictionary<string, int> dic_google_product; //Google映射
		private static Dictionary<string, int> dic_nstore_price; //N商店映射价格
		private static Dictionary<string, int> dic_nstore_buyId; //N商店映射商店
		private static Dictionary<string, int> dic_tstore_price; //T商店映射价格
		private static Dictionary<string, int> dic_tstore_buyId; //T商店映射商店
		private static Dictionary<string, int> dic_rqmst_price; //魍魉殿映射价格
		
		/// <summary>
		/// 判断应该去哪个平台服务器请求商品
		/// </summary>
		/// <returns></returns>
		public static string GetDifferentPlatfromToRechage(string platfrom,string id)
		{
			// Stays empty when platfrom matches no case, e.g. "google_US" returns string.Empty.
			string product = string.Empty;
			switch (platfrom)
			{
				case "google_KR": //google商城
					// Example: ("google_KR", "550") returns "000003"; ("Nstore_KR", "550") returns
					// "1000010378".
					product = SetGooglePlayProduct(id);
					break;
				case "Nstore_KR": //N商城
					product = SetNStoreProduct(id);
					break;
				case "Tstore_KR": //T商城 
					product = SetTStoreProduct(id);
					break;
			}
			return product;
		}
		
		
		/// <summary>
		/// 获取谷歌商城 对应商品表中的id
		/// </summary>
		private static string SetGooglePlayProduct(string id)
		{
			switch (id)
			{
				case "165":
					return "000001";
				case "250":
					return "000002";
				case "550":
					return "000003";
				case "1650":
					return "000004";
				case "2750":
					return "000005";
				case "5500":
					return "000006";
				default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// 获取N微客商品 对应商品表中的id
		/// </summary>
		private static string SetNStoreProduct(string id)
		{
			switch (id)
			{
				case "165":
					return "1000010376";
				case "250":
					return "1000010377";
				case "550":
					return "1000010378";
				case "1650":
					return "1000010379";
				case "2750":
					return "1000010380";
				case "5500":
					return "1000010381";
				default:
					return string.Empty;
			}
		}
		
		
		/// <summary>
		/// 获取N微客文件所需要的商品编码
		/// </summary>
		/// <returns>N微客文件所需要的商品编码.</returns>
		public static string SetNStoreBuyId(string id)
		{
			// Keys are matched as exact strings, so "550" gives "25" but " 550" or "550.0" give
			// string.Empty; the T store table below returns the same codes for the same keys.
			switch (id)
			{
				case "165":
					return "23";
				case "250":
					return "24";
				case "550":
					return "25";
				case "1650":
					return "26";
				case "2750":
					return "27";
				case "5500":
					return "28";
				default:
					return string.Empty;
			}
		}
		
		
		/// <summary>
		/// 获取T微客商品 对应商品表中的id
		/// </summary>
		private static string SetTStoreProduct(string id)
		{
			switch (id)
			{
				case "165":
					return "0910020794";
				case "250":
					return "0910020795";
				case "550":
					return "0910020796";
				case "1650":
					return "0910020797";
				case "2750":
					return "0910020798";
				case "5500":
					return "0910020799";
				default:
					return string.Empty;
			}
		}
		
		
		/// <summary>
		/// 获取T微客文件所需要的商品编码
		/// </summary>
		/// <returns>T微客文件所需要的商品编码.</returns>
		public static string SetTStoreBuyId(string id)
		{
			switch (id)
			{
				case "165":
					return "23";
				case "250":
					return "24";
				case "550":
					return "25";
				case "1650":
					return "26";
				case "2750":
					return "27";
				case "5500":
					return "28";
				default:
					return string.Empty;
			}
		}
	}
}
