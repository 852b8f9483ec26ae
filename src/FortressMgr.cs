/*
 * Component holding the fortress worker cap, which the example sets to 10.
 */
using UnityEngine;

public class FortressMgr : MonoBehaviour
{
    public int maxWorkers;
}
