/*
 * Orbits this object around the object tagged Player about the world up axis, at three degrees per
 * second, looking the target up again every frame.
 */
using UnityEngine;

public class CamRotator : MonoBehaviour {

    public float rotationSpeed;

    public Transform car;
	void Start ()
    {
        Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update ()
    {

        car = GameObject.FindGameObjectWithTag("Player").transform;

        transform.RotateAround(car.transform.position, Vector3.up, 3 * Time.deltaTime);
	}
}
