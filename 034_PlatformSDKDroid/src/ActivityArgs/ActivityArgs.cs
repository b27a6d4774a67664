/*
 * Passes a model between activities as JSON: GetIntent serializes the value into an intent extra
 * under the stored key and targets the stored activity type, and GetFromActivity reads it back.
 */
using Android.App;
using Android.Content;
using Newtonsoft.Json;
using System;
namespace PlatformSDK.Droid.ActivityArgs
{
	public class ActivityArgs<T> where T : IMutableModel
	{
		readonly string _key;
		readonly Type _parentActivity;

		public ActivityArgs(string key, Type parentActivity)
		{
			_key = key;
			_parentActivity = parentActivity;
		}

		public Android.Content.Intent GetIntent(Context callingContext, T value)
		{
			var intent = new Android.Content.Intent(callingContext, _parentActivity);

			var jsonModel = JsonConvert.SerializeObject(value);
			intent.PutExtra(_key, jsonModel);

			return intent;
		}

		public T GetFromActivity(Activity activity)
		{
			// Reads the same key GetIntent wrote, so both sides must share one instance or key.
			return JsonConvert.DeserializeObject<T>(activity.Intent.GetStringExtra(_key));
		}
	}
}
