/// <summary>
/// Platform contract for push notifications: log levels, registration, sending, fetching and
/// deleting tags singly or in batches, a subscription toggle, posting a notification from a
/// dictionary, hashed email sync and a location prompt.
/// </summary>
public interface OneSignalPlatform {

	void SetLogLevel (OneSignal.LOG_LEVEL logLevel, OneSignal.LOG_LEVEL visualLevel);

	void RegisterForPushNotifications();

	void SendTag(string tagName, string tagValue);

    void SendTags(System.Collections.Generic.IDictionary<string, string> tags);
	
	void GetTags();

    void DeleteTag(string key);

    void DeleteTags(System.Collections.Generic.IList<string> keys);

    void IdsAvailable();

    void SetSubscription(bool enable);

    void PostNotification(System.Collections.Generic.Dictionary<string, object> data);

    void SyncHashedEmail(string email);

    void PromptLocation();
}
