/*
 * Lazily resolves one shared T: the cached instance, else one found in the scene, else a new T
 * added to a GameObject named after the type. That GameObject is created and kept across scene
 * loads only when no object of that name exists.
 */
using UnityEngine;
namespace Martian
{
    public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        protected static T Instance;

        public static T GetInstance()
        {
            if (Instance == null)
            {
                Instance = FindObjectOfType<T>();
                // With several T present, it logs an error and returns the first one found.
                if (FindObjectsOfType<T>().Length > 1)
                {
                    Debug.LogError("singleton objects are not unique ");
                    return Instance;
                }
                if (Instance == null)
                {
                    string instanceName = typeof(T).Name;
                    GameObject instanceGo = GameObject.Find(instanceName);

                    if (instanceGo == null)
                    {
                        instanceGo = new GameObject(instanceName);
                        DontDestroyOnLoad(instanceGo);
                    }
                    Instance = instanceGo.AddComponent<T>();
                }
            }

            return Instance;
        }
    }
}
