/*
 * Pulses several particle objects on independent timers. Each _ParticleChild entry carries its own
 * speed, active delay and deactive span. The same grow-then-collapse cycle runs for each entry
 * every frame: grow after the active delay, then snap to zero scale and restart.
 */
using UnityEngine;

[System.Serializable]
public class ParticleChildSlugFest
{
    public Transform _ParticleObject;
    [HideInInspector]
    public float mf_Time;
    public float _speed = 1, _TimeForActive = 10f, _TimeForDeactive = 2f;
}

public class CameraParticlesParent : MonoBehaviour {

    public ParticleChildSlugFest[] _ParticleChild;
    /// <summary>
    /// Scratch vectors indexed like _ParticleChild, so this array needs at least as many entries.
    /// </summary>
    public Vector3[] _ValueSet;
    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < _ParticleChild.Length; i++)
        {
            _ParticleChild[i].mf_Time = Time.time;
        }
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < _ParticleChild.Length; i++)
        {
            if ((Time.time - _ParticleChild[i].mf_Time) > _ParticleChild[i]._TimeForActive)
            {
                // Growth is added each frame. With speed 1, a scale of 1 reaches 11 after ten
                // frames past the active delay.
                _ValueSet[i].Set(_ParticleChild[i]._ParticleObject.localScale.x + _ParticleChild[i]._speed, _ParticleChild[i]._ParticleObject.localScale.y + _ParticleChild[i]._speed, _ParticleChild[i]._ParticleObject.localScale.z + _ParticleChild[i]._speed);
                _ParticleChild[i]._ParticleObject.localScale = _ValueSet[i];

                if ((Time.time - _ParticleChild[i].mf_Time) > (_ParticleChild[i]._TimeForActive + _ParticleChild[i]._TimeForDeactive))
                {
                    _ParticleChild[i]._ParticleObject.localScale = Vector3.zero;
                    _ParticleChild[i].mf_Time = Time.time;
                }
            }
        }
    }
}
