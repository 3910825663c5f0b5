/*
 * Base for the model records: it holds an integer id fixed at construction and treats id -1 as the
 * null sentinel through isNull.
 */
using System;
using UnityEngine;

[Serializable()]
public class ModelObject
{
	private int _id;

	public ModelObject(int id)
	{
		this._id = id;
	}

	public virtual int id
	{
		get
		{
			return _id;
		}
	}

	public virtual bool isNull
	{
		get
		{
			return (_id == -1);
		}
	}
}
