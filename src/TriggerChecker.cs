/*
 * When an object tagged "Mio" leaves this trigger, the parent platform starts falling under
 * gravity 0.2 s later and is destroyed 2 s after that.
 */
using UnityEngine;

public class TriggerChecker : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag=="Mio")
        {
            Invoke("FallDown", 0.2f);
        }
    }

    private void FallDown()
    {
        GetComponentInParent<Rigidbody>().useGravity = true;
        GetComponentInParent<Rigidbody>().isKinematic = false;
        Destroy(transform.parent.gameObject, 2f);
    }
}
