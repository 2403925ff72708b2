/*
 * Moves a character object toward the target passed to SetUpCha. Its speed depends on stageMove:
 * 15, 20 or 10 units per second for stages 0, 1 and 2. Only stage 2 destroys the object on
 * arrival, while Hit destroys it at once. Until SetUpCha runs, moveTo keeps its default of the
 * origin.
 */
using UnityEngine;

public class ChaContoller : MonoBehaviour
{
    public int typeCha;
    public int typeChaChild;
    public GameObject halo;
    public int stageMove;
    Vector3 moveTo;
    public float distance ;
    GameManager gameManager;
    //initital
    public void SetUpCha(Vector3 _moveto, int _stageMove, GameManager _gameManager)
    {
        moveTo = _moveto;
        stageMove = _stageMove;

        gameManager = _gameManager;
    }
    void Update()
    {
        switch (stageMove)
        {
            // user move --->
            case 0:
                distance = Vector3.Distance(transform.position, moveTo);
                // MoveTowards never overshoots, so distance reaches exactly 0 and movement stops;
                // at 15 units per second and 60 fps each step is 0.25 units.
                if (distance > 0)
                {
                    transform.position = Vector3.MoveTowards(transform.position, moveTo, 15 * Time.deltaTime);
                }
                break;
            case 1:
                distance = Vector3.Distance(transform.position, moveTo);
                if (distance > 0)
                {
                    transform.position = Vector3.MoveTowards(transform.position, moveTo, 20 * Time.deltaTime);
                }
            break;
            // got kill
            case 2:
                distance = Vector3.Distance(transform.position, moveTo);
                if (distance > 0)
                {
                    transform.position = Vector3.MoveTowards(transform.position, moveTo, 10 * Time.deltaTime);
                }
                else
                {
                    // This runs on the frame after arrival, because the arriving frame still took
                    // the move branch.
                    DestroyObject(gameObject);
                }
                break;
        }
    }
    public void Hit ()
    {
        DestroyObject(gameObject);
    }
}
