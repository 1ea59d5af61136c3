using UnityEngine;

public class PanelControll : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Flips this object's own active state. The method can still be called while the object is
    /// inactive, so one button can both show and hide it.
    /// </summary>
    public void PanelToggle()
    {
        if (this.gameObject.activeSelf)
        {
            this.gameObject.SetActive(false);
        }
        else
        {
            this.gameObject.SetActive(true);
        }
    }
}
