using UnityEngine;

// The screens' controllers override Start and call it first.
public class BaseController : MonoBehaviour
{
    protected virtual void Start()
    {
    }
}
