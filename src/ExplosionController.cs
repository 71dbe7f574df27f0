/*
 * Removes an explosion once it falls 20 units behind the object tagged UserPlane on z, or once its
 * lifetime ends. The lifetime is three times the particle duration. During the final half of the
 * lifetime, any particle emitter shrinks each frame.
 */
using UnityEngine;

public class ExplosionController : MonoBehaviour {

    GameObject userPlaneGO;
    private float explosionLifetime;
    private float smokeSize;

    void Start () 
    {
        explosionLifetime = particleSystem.duration * 3;
	}

    void Update()
    {
        userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");
        if (userPlaneGO != null)
        {
            if (transform.position.z < (userPlaneGO.transform.position.z - 20f))
                Destroy(this.gameObject);
        }
        
        // Example: a duration of 2 gives a lifetime of 6. Shrinking starts below 3, and the object
        // is destroyed at 0.
        if (explosionLifetime > particleSystem.duration * 1.5f)
        {
            explosionLifetime -= Time.deltaTime;
        }
        else if (explosionLifetime > 0)
        {
            explosionLifetime -= Time.deltaTime;
            if (particleEmitter != null)
            {
                particleEmitter.minSize /= 1.2f;
                particleEmitter.maxSize /= 1.2f;
            }
        }

        else
        {
            Destroy(this.gameObject);
        }
    }
}
