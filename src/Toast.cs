/*
 * Passes a message and duration to a new Java object of class "admob.admob".
 */
using UnityEngine;

public class Toast {


	public static int LENGTH_SHORT = 0;

	public static int LENGTH_LONG = 1;

	public static void showText(string message,int duration){


		using AndroidJavaObject android = new AndroidJavaObject ("admob.admob", message,duration);


	}

}
