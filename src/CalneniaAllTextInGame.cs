/*
 * Holds, as static strings, the app's display name, a longer name for shared posts, store and
 * developer-page addresses for iOS and Android, and three notification messages; ShareManager and
 * CalneniaLocalNotification read some of them.
 */
using UnityEngine;

public class CalneniaAllTextInGame{
	
	public static string appName = "奇跡の皿";
	public static string appNameShare = "【無料アプリ】奇跡の皿 〜回転寿司恋愛物語〜";
	public static string storeUrlIOS = "https://itunes.apple.com/jp/app/id0000000000";
	public static string storeUrlAndroid = "https://play.google.com/store/apps/details?id=example.developer.app002";
	public static string moreGamesUrlIOS = "https://itunes.apple.com/jp/developer/example-developer/id0000000000";
	public static string moreGamesUrlAndroid ="https://play.google.com/store/apps/dev?id=0000000000000000000";
	public static string rateUrlAndroid = "market://details?id=example.developer.app002";
	public static string notificationText = "ハートが貯まったよ";
	public static string notificationTextDay = "ハートを回収してね";
	public static string notificationTextWeek = "ハートが貯まったよ";
}
