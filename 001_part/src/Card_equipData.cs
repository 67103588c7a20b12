/*
 * Empty DataBase subclass that declares no fields and overrides neither Read nor Write.
 */
using System;

[Serializable]
public class Card_equipData : DataBase
{
}
