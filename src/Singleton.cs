using UnityEngine;

public abstract class Singleton<T_TYPE> : MonoBehaviour where T_TYPE : Singleton<T_TYPE>
{
    // singleton pattern
	private static T_TYPE _instance = null;
    /// <summary>
    /// The instance is found in the scene on first request, and stays null while no object of this
    /// type exists.
    /// </summary>
    public static T_TYPE GetInstance()
	{
        if (_instance == null) {
			_instance = GameObject.FindObjectOfType(typeof(T_TYPE)) as T_TYPE;
        }
	    return _instance;
	}
	
    // get a reference to the instance through any && all child classes
    private void Awake()
    {
        T_TYPE instance = GetInstance();
		
		if(instance == null){
			instance = this as T_TYPE;
		}
		
		// Any later copy destroys its whole GameObject and returns, so only the first instance is
		// kept across scene loads.
		if(instance != (this as T_TYPE))//dupe instance found
		{
			Destroy(gameObject);
			return;
		}

		// set the singleton
        _instance = instance;

        // do not destroy on load
        DontDestroyOnLoad (gameObject);
    }
}
