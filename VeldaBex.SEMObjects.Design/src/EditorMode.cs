/*
 * Four editor value kinds with explicit values: String 0, Number 1, Float 2, Double 3.
 */
using System;

namespace VeldaBex.SEMObjects.Design
{
    public enum EditorMode
    {
        String = 0,
        Number = 1,
        Float = 2,
        Double = 3
    }
}
