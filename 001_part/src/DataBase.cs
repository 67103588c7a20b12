/*
 * Base for the row types; subclasses override the empty Read and Write.
 */
using System;

[Serializable]
public class DataBase {
	virtual public void Read(ReadData rd)
	{
	}

	virtual public void Write(WriteData wd)
	{
	}
}
