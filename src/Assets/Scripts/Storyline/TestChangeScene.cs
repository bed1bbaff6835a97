/*
 * Pressing Space logs a message and loads StorylineTest2 in Single mode, which replaces every
 * loaded scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TestChangeScene : MonoBehaviour
{
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Space))
        {
            Debug.Log("ChangeScene:StorylineTest2");
            SceneManager.LoadScene("StorylineTest2", LoadSceneMode.Single);
        }
    }
}
