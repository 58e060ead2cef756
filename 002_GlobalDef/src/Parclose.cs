/*
 * BuildGlobal subclass with no changes of its own.
 */
using UnityEngine;

public class Parclose : BuildGlobal
{
   
}
