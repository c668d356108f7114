/*
 * Once _TimeInterval seconds have passed since Start, the object moves 10 units along its local y
 * axis every frame with no end, and because the step is not scaled by deltaTime its speed follows
 * the frame rate.
 */
using UnityEngine;

public class ScoringDetailsSlugFest : MonoBehaviour
{
    public TextMesh _Score;
    private float mfStartTime;
    private Transform _transform;
    public float _TimeInterval = 2;

    void Start()
    {
        mfStartTime = Time.time;
        _transform = transform;
    }

    void Update()
    {
        if ((Time.time - mfStartTime) > _TimeInterval)
        {
            _transform.Translate(0, 10, 0);
        }
    }
}
