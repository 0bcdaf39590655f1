/*
 * Moves an object up and down forever by chaining two coroutines that restart each other. There is
 * a 1.5 s pause only before each upward leg.
 */
using System.Collections;
using UnityEngine;

public class OVAxe : MonoBehaviour {

    private float counter = 0;
    float waitDown = 1.5f;
    float moveTime = 3.2f;
    float speed = 2;

    private void Start()
    {
		StartCoroutine(MoveUp());
    }

    IEnumerator MoveUp()
    {
		yield return new WaitForSeconds(waitDown);
        //Move up
        while (counter < moveTime)
        {
            // The counter and the position grow by the same step, so each leg covers about
            // moveTime (3.2) units. At speed 2 that takes about 1.6 s, with the last frame
            // slightly overshooting.
            counter += Time.deltaTime * speed;
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + Time.deltaTime * speed, gameObject.transform.localPosition.z);
            yield return null;
        }
        // The counter is reset before the other leg starts, so that leg measures its own distance
        // from zero.
        counter = 0;
        StartCoroutine(MoveDown());
    }

    IEnumerator MoveDown()
    {
        while (counter < moveTime)
        {
            counter += Time.deltaTime * speed;

			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y - Time.deltaTime * speed, gameObject.transform.localPosition.z);

            yield return null;
        }
        counter = 0;
        StartCoroutine(MoveUp());
    }

}
