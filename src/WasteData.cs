/*
 * Flag read by Drop.CanAccept to pick which container accepts this item.
 */
using UnityEngine;

public class WasteData : MonoBehaviour
{
    public bool isRecyclable;
}
