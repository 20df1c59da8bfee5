using UnityEngine;

public class StartText : MonoBehaviour
{
    private GameObject StartTextObj;

    // Start is called before the first frame update
    void Start()
    {
        this.StartTextObj = GameObject.Find("StartText");
        // Starts lit because Start is the first menu selection.
        this.StartTextObj.GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.red);
        this.StartTextObj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
    }

    // Update is called once per frame
    void Update()
    {

    }

    // if menu pos StartText, Shine it;
    public void SetStartTextEmission() {
        // Toggles the glow between clear and red; calls must pair with selection changes to stay
        // in step with the menu flags.
        if (this.StartTextObj.GetComponent<Renderer>().material.GetColor("_EmissionColor").Equals(Color.clear))
        {
            this.StartTextObj.GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.red);
            this.StartTextObj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
        } else {
            // Only the glow is cleared; the base colour stays red.
            this.StartTextObj.GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.clear);
        }
    }
}
