/*
 * Declares a class whose only member is an empty public parameterless constructor.
 */
using UnityEngine;

public class LoadRequest
{
    public LoadRequest()
    {

    }
}
