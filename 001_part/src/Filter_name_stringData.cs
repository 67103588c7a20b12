/*
 * Declares no fields, so it adds nothing to what DataBase provides.
 */
using System;

[Serializable]
public class Filter_name_stringData : DataBase
{
}
