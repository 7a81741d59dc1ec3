using UnityEngine;

public class movescript : MonoBehaviour
{
    private Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        
        animator = GetComponent<Animator>();
    }

    public void walk()
    {
        animator.SetBool("move", true);
    }
    public void idle()
    {
        animator.SetBool("move", false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
