/*
 * Creates one needle per target under this object and turns each needle toward its target every
 * frame, hiding needles whose target is gone.
 */
using UnityEngine;

// Brujula: una aguja por personaje que apunta hacia el
public class Navigator : MonoBehaviour
{
    public Transform neddlePrefab;

    private Transform[] targets = new Transform[0];
    private Transform[] neddles = new Transform[0];

    public void createNeddles(Transform[] chars)
    {
        // Old needles are destroyed first, so repeated calls never leave stray needles.
        for (int i = 0; i < neddles.Length; i++)
            Destroy(neddles[i].gameObject);

        targets = chars;
        neddles = new Transform[chars.Length];
        for (int i = 0; i < chars.Length; i++)
            neddles[i] = Instantiate(neddlePrefab, transform);
    }

    void Update()
    {
        for (int i = 0; i < neddles.Length; i++)
        {
            neddles[i].gameObject.SetActive(targets[i] != null);
            if (targets[i] != null)
                neddles[i].LookAt(targets[i]);
        }
    }
}
