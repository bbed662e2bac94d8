using UnityEngine;
using UnityEngine.SceneManagement;

public class startAR : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Vuforia is started here before the AR scene that uses it is loaded.
        Vuforia.VuforiaRuntime.Instance.InitVuforia();
        SceneManager.LoadScene("ARScene");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
