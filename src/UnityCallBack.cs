/*
 * Reports the outcome of an App42 push-notification registration: success casts the result to
 * PushNotification and logs its user name, type and device token, while failure logs the
 * exception.
 */
using UnityEngine;
using com.shephertz.app42.paas.sdk.csharp.pushNotification;
using com.shephertz.app42.paas.sdk.csharp;

public class UnityCallBack : App42CallBack
{
	public void OnSuccess (object response)
	{  Debug.Log (">>>> Zarejestrowalem usluge!");
		
		PushNotification pno =(PushNotification)response;
		
		App42Log.Console("UserName is "+ pno.GetUserName());
		App42Log.Console("Type is "+ pno.GetType());
		App42Log.Console("DeviceToken is "+ pno.GetDeviceToken());
	}
	
	public void OnException (System.Exception e)
	{ Debug.Log(">>>> Rejestracja urzadzenia nie powiodla sie");
		
		App42Log.Console("Exception : "+ e);
	}
}
