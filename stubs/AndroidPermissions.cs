// Stand-in for UnityAndroidPermissions: the device answers as the host says the user does.
using System;
using System.Collections.Generic;

public class AndroidPermissionCallback {
	internal readonly Action<string> granted, denied;
	public AndroidPermissionCallback(Action<string> onGranted, Action<string> onDenied) { granted = onGranted; denied = onDenied; }
}
public static class AndroidPermissionsManager {
	public static bool userAllows;
	static readonly HashSet<string> granted = new HashSet<string>();
	public static bool IsPermissionGranted(string permission) => granted.Contains(permission);
	public static void RequestPermission(string[] permissions, AndroidPermissionCallback callback) {
		foreach (string p in permissions)
			if (userAllows) { granted.Add(p); callback.granted?.Invoke(p); }
			else callback.denied?.Invoke(p);
	}
}
