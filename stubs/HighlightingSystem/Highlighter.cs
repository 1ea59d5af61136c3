// Stand-in for the Highlighting System asset's Highlighter, a renderer effect: nothing is drawn,
// the component only keeps the highlight states that its calls set.
using UnityEngine;

namespace HighlightingSystem
{
    public class Highlighter : MonoBehaviour
    {
        public bool constant;
        public Color constantColor = new Color(0f, 1f, 1f);
        public bool seeThrough = true;
        public bool flashing;

        public void ConstantOn()
        {
            constant = true;
        }

        public void ConstantOn(Color color)
        {
            constantColor = color;
            constant = true;
        }

        public void SeeThroughOff()
        {
            seeThrough = false;
        }

        public void FlashingOn()
        {
            flashing = true;
        }

        public void FlashingOff()
        {
            flashing = false;
        }
    }
}
