using UnityEngine;

/// <summary>
/// Keeps at most one Animator bool that was set through SetAnimation true at a time. It remembers
/// the last one so it can be switched off.
/// </summary>
public class AnimationControl : MonoBehaviour
{
    string currentAnimation = "";
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// 设置播放动画
    /// </summary>
    public void SetAnimation(string animationName)
    {
        // An empty name means nothing has been set yet, so there is no parameter to clear.
        if (currentAnimation != "")
        {
            GetComponent<Animator>().SetBool(currentAnimation, false);
        }
        GetComponent<Animator>().SetBool(animationName, true);
        currentAnimation = animationName;
    }
    /// <summary>
    /// 设置所有动画为idle
    /// </summary>
    public void SetAnimationIdle()
    {
        // The name is kept after clearing, so a later SetAnimation simply sets it false again.
        if (currentAnimation != "")
        {
            GetComponent<Animator>().SetBool(currentAnimation, false);
        }
    }
    /// <summary>
    /// 传入动画片段个数随机产生动画id
    /// </summary>
    public void SetDeathAnimation(int numOfClips)
    {
        // The integer Random.Range excludes the maximum, so 3 clips give 0, 1 or 2.
        int random = Random.Range(0, numOfClips);
        Debug.Log(random);
        GetComponent<Animator>().SetInteger("Death", random);
    }

}
