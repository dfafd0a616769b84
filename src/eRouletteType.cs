/*
 * Roulette kinds numbered from 1, so the default value 0 names no member.
 */
using System;

public enum eRouletteType
{
    Ball    = 1,
    Char    = 2,
}
