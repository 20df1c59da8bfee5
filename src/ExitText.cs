using UnityEngine;

public class ExitText : MonoBehaviour
{
    private GameObject ExitTextObj;

    // Start is called before the first frame update
    void Start()
    {
        this.ExitTextObj = GameObject.Find("ExitText");
        // Starts unlit because the menu opens with Start selected.
        this.ExitTextObj.GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.clear);
        this.ExitTextObj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
    }

    // Update is called once per frame
    void Update()
    {

    }
    
    // If menu pos ExitText, shine it;
    public void SetExitTextEmission() {
        // Toggles between lit and unlit, so each call must match exactly one selection change or
        // the glow gets out of step.
        if (this.ExitTextObj.GetComponent<Renderer>().material.GetColor("_EmissionColor").Equals(Color.clear))
        {
            this.ExitTextObj.GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.red);
            this.ExitTextObj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
        } else {
            this.ExitTextObj.GetComponent<Renderer>().material.SetColor("_EmissionColor", Color.clear);
        }
    }
}
