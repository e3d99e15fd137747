/*
 * Names direction flags as distinct powers of two so they can be combined with bitwise or. up and
 * down reuse the values of top and bottom.
 */
using UnityEngine;

public class Direction {
    public const int left = 2;
    public const int right = 4;
    public const int top = 8;
    public const int bottom = 16;
    public const int up = 8;
    public const int down = 16;
    public const int front = 32;
    public const int back = 64;
}
