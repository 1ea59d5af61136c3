/*
 * Builds a vertical column of countOfAnimations copies of the button template under this object
 * when the scene starts. Each copy sits one button height above the last.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeathButtonControl : MonoBehaviour
{
    public int countOfAnimations = 0;
    public Button button;
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < countOfAnimations; i++)
        {
            Vector2 btnSizeDelta = button.GetComponent<RectTransform>().sizeDelta;
            // For example, with a button height of 30, copy 2 gets y = 115 + 30 × 2 = 175 as its
            // anchored position.
            Vector2 newPos = new Vector2(0, 115 + btnSizeDelta.y * i);
            Button btnClone = Instantiate(button, newPos, Quaternion.identity);
            RectTransform btnTF = btnClone.GetComponent<RectTransform>();
            btnClone.transform.SetParent(transform);
            btnTF.anchoredPosition = newPos;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
