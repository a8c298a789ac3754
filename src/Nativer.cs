/*
 * Bridges Unity code to the Android activity. Each call logs the name, obtains
 * UnityPlayer.currentActivity through AndroidJavaClass and invokes the Java method named by one of
 * the string constants, passing one string argument.
 */
using System;

using UnityEngine;

public class Nativer {

    /// <summary>
    /// Each FUN value is the Java method name called on the activity; the INTERSTITIALE values are
    /// passed as that method's argument instead.
    /// </summary>
    public static String FUN_SHOW_MORE_MY_APP = "showMoreMyApp";
    public static String FUN_SHOW_AD_INTERSTITIAL = "showAdInterstitial";
    public static String FUN_SHOW_AD_DONE = "showAdDone";
    public static String FUN_SHOW_RATE = "showRate";
    public static String FUN_SHOW_AD_BACK_TO_MAIN = "showAdBackToMain";
    public static String FUN_SHOW_ON_MAIN_BACK_CLICK = "showOnMainBackClick";
    public static String FUN_SHOW_ADMOB = "showAdmob";
    public static String FUN_HIDE_ADMOB = "hideAdmob";
    public static String FUN_SHARE = "share";
    public static String FUN_SHOW_OTHER_FUN = "showOtherFun";
    public static String FUN_SHOW_FEATURE_VIEW = "showFeatureView";
    public static String FUN_HIDE_FEATURE_VIEW = "hideFeatureView";

    public static String FUN_SHOW_MY_FULLSCREEN_AD = "showMyFullScreen";
    public static String FUN_CLOSE_MY_FULLSCREEN_AD = "closeMyFullScreen";
    public static String INTERSTITIALE_MC = "mobilecore";
    public static String INTERSTITIALE_ADMOB = "admob";

    public static Rect getCenterRect(float width, float height){
        // Centres a rectangle in raw screen pixels, not the menus' design space; for example,
        // width 400 on a 1920-wide screen gives left 760.
        float left = (Screen.width - width) / 2;
        float top = (Screen.height - height) / 2;
        return new Rect(left, top, width, height);
    }

    public static void fun(String funName) {
        Debug.Log("Nativer.show: " + funName);
        try {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
                // The one-argument form still passes String.Empty, and any exception from the
                // lookup or call is caught and ignored.
                jo.Call(funName, String.Empty);
            }
        } catch(Exception) {
            
        }
    }

    public static void fun(String funName, String funParm) {
        Debug.Log("Nativer.show: " + funName + "; param = " + funParm);
        // This overload has no catch, so any exception from the Java call reaches the caller.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
            jo.Call(funName, funParm);
        }
    }
}
