/*
 * Declares Fn, a delegate type for callbacks taking one string.
 */
using UnityEngine;

namespace Vitality
{
    public delegate void Fn(string args);
}
