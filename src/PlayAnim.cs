using UnityEngine;

/// <summary>
/// Starts three clips together. Each clip name must exist on the matching Animation component, or
/// Play finds nothing to play.
/// </summary>
public class PlayAnim : MonoBehaviour
{
    public GameObject gameObjects; //обьект 
    public GameObject gameObjectS;
    public GameObject gameObjectR;
    private Animation anima; //аниматор
    private Animation animas; //аниматор
    private Animation anim; //аниматор

    // Start is called before the first frame update
    void Start()
    {
        // All three objects need an Animation component. Otherwise StartTV has nothing to call
        // Play on.
        anim = gameObjects.GetComponent<Animation>(); //находим аниматор на обьекте
        anima = gameObjectS.GetComponent<Animation>();
        animas = gameObjectR.GetComponent<Animation>(); //находим аниматор на обьекте
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void  StartTV()
    {
        anim.Play("TVAnim"); // включаем анимацию        
        anima.Play("TVHealth");
        animas.Play("TVAI");
    }
    
}
