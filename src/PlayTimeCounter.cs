using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Adds one second to SystemDataList.PlayTime for each full second spent outside title_1.
/// </summary>
public class PlayTimeCounter : MonoBehaviour
{

	float timeElapsed;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
        if (SceneManager.GetActiveScene().name != "title_1")
        {
            //時間計測用
	        timeElapsed += Time.deltaTime;
            // Resetting to 0 drops the part of the frame beyond 1 s, so the count runs slightly
            // behind real time.
            if (timeElapsed >= 1.0f)
            {SystemDataList.PlayTime += 1;timeElapsed = 0.0f;}
        }
	}
}
