using UnityEngine;

/// <summary>
/// Base of the screens' controllers, which override Start and call it first.
/// </summary>
public class BaseController : MonoBehaviour
{
    protected virtual void Start()
    {
    }
}
