/*
 * A marker attribute with no members; whether a target carries it is the only information it
 * holds.
 */
using System;

public class NeverProfileMethod : Attribute{ }
