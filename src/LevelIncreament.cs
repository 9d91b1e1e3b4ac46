using UnityEngine;
using UnityEngine.UI;
using Firebase.Analytics;

/// <summary>
/// Has no behaviour: OnEnable and Update are both empty.
/// </summary>
public class LevelIncreament : MonoBehaviour
{
    void OnEnable()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
