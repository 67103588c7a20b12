/*
 * Serializable DataBase row type with no fields or overrides of its own.
 */
using System;

[Serializable]
public class Channel_buy_times_priceData : DataBase
{
}
