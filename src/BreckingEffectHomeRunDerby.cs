/*
 * Breaks an object apart when it is enabled. Each child gets a Rigidbody pushed away from the
 * parent's centre, and the whole object destroys itself once _TimeInterval seconds (1 by default)
 * have passed since enabling.
 */
using UnityEngine;

public class BreckingEffectHomeRunDerby : MonoBehaviour {

    float mfTime;
    Transform _transform;
    public float _TimeInterval = 1f;
    // Use this for initialization
    void Start()
    {
        _transform = transform;
    }

    // Update is called once per frame
    void Update()
    {
        if ((Time.time - mfTime) > _TimeInterval)
        {
            Destroy(gameObject);
        }
    }

    void OnEnable()
    {
        mfTime = Time.time;
        foreach (Transform childTransform in transform)
        {
            if (childTransform.name == "Particles")
            {
                Destroy(childTransform.gameObject);
            }
            childTransform.gameObject.AddComponent<Rigidbody>();
            // Force grows with distance: a child 0.5 units from the centre is pushed with a force
            // of 50 along that direction.
            childTransform.GetComponent<Rigidbody>().AddForce((childTransform.position - transform.position) * 100);
        }
    }
}
