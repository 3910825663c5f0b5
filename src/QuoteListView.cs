/*
 * Runs a chat dialog as a vertical stack of QuoteView entries in this view's clip. StartDialog
 * resets the sentence index, and NextQuote adds one entry per sentence. Each entry's end-of-quote
 * callback is NextQuote, so sentences chain until the dialog runs out, and then endDialogCallback
 * fires once. Update slides the entries toward their stacked positions and fades out the top entry
 * when the stack overflows.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[Serializable]
public class QuoteListView : ObjectGroupView
{
	
	private MetaDialog _metaDialog = null;
	private int _sentenceIndex = 0;
	private bool _hasFinishedDialog = false;
	
	public Callback endDialogCallback = null;
	
	public QuoteListView(MovieClip visual):base(visual)
	{
		if (dummyDialog0!=null)
		{
		dummyDialog0.visible = false;
		}
		if (dummyDialog1!=null)
		{
		dummyDialog1.visible = false;
		}
		if (dummyDialog2!=null)
		{
		dummyDialog2.visible = false;
		}
		
		 _hasFinishedDialog = false;
		
		
	}
	
	public void StartDialog (MetaDialog m)
	{
		 _metaDialog = m;
		_sentenceIndex = 0;
		_hasFinishedDialog = false;
		NextQuote();
		
	}
	
	public void QuickNext()
	{
		// QuickNext is ignored after the dialog ends or before StartDialog; otherwise only the
		// newest entry is told to finish.
		if (_hasFinishedDialog)
		{
		
			return;
		
		}
		if (_metaDialog == null)
		{
		
			
		
			return;
		
		}
		QuoteView v = (QuoteView) views[(views.length-1)]	;
		v.QuickFinish();
	}
	
	private void NextQuote ()
	{
		if (_sentenceIndex >= _metaDialog.numSentences)
		{
		
			_hasFinishedDialog = true;
			if (endDialogCallback!=null)
			{
			endDialogCallback.DoCallback();
			// Cleared after firing, so a later call past the end does not run the callback again.
			endDialogCallback = null;
			}
		
		}
		else
		{
		MetaSentence m = _metaDialog.GetSentence(_sentenceIndex);
		QuoteView v = new QuoteView(visual);
		
		_sentenceIndex++;
		if (views.length>0)
		{
		QuoteView prevView = (QuoteView) views[(views.length-1)];
		// A new entry starts right under the previous one; after a CUT entry it goes 30 lower and
		// the CUT entry is dimmed.
		v.visual.y = prevView.visual.y+prevView.myHeight;
		
		if (prevView.metaQuote.mood.id == ModelDialogMoodEnum.CUT.id)
		{
		v.visual.y += 30;
		prevView.visual.startTextFieldBatch = false;
		prevView.visual.endTextFieldBatch = true;
		Utils.SetColorUnity(prevView.visual,-1,-1,-1,200/255f);
		prevView.dialogPersoView.txt.color.r = 50;
		prevView.dialogPersoView.txt.color.b = 50;
		prevView.dialogPersoView.txt.color.g = 50;
		prevView.dialogPersoView.txt.color.a = 0.3f;
		}
		}
		else
		{
		v.visual.y = 0;
		}
		
		
		
		AddView(v);
		
		v.Refresh();
		
		if (m.mood.id == ModelDialogMoodEnum.VIRUSED.id)
		{
		
			v.SetVirused();
		
		}
		
		if (m.mood.id == ModelDialogMoodEnum.SKIP_TO_NEXT.id || m.mood.id == ModelDialogMoodEnum.SKIP_TO_NEXT_NORMAL.id)
		{
		
			// Skip moods get no end callback; instead the second entry fades out and the next
			// sentence is added at once, so a run of skip sentences is added in one call.
			v.SetMetaQuote(m,null);
			
			// Index 1 is read directly, so it needs two views; a dialog that opens with a skip mood has one.
			if (views.length > 1)
			{
				QuoteView secondView = (QuoteView) views[1];
			
				secondView.AnimToDestroy (new Callback(new CallableDelegate(new Action<QuoteView>(DestroyThisView)), this, null));
			}
			
			NextQuote();
			
			
		}
		else
		{
		// A normal sentence adds the next one only when this entry reports that its quote has
		// ended.
		v.SetMetaQuote(m,new Callback(new CallableDelegate(new Action(NextQuote)), this, null));
		}
		
		if (m.mood.id == ModelDialogMoodEnum.VIRUSED_ALL.id)
		{
		
			// This applies to every entry already shown, not just the new one.
			VirusAll();
		
		}
		}
		
	}
	
	private void VirusAll ()
	{
		
		for (int i = 0;i<views.length;i++)
		{
		QuoteView v = (QuoteView) views[i];
		v.SetVirused();
		}
		
	}
	
	public override void Update()
	{
		base.Update();
	
		
		int stackY = 0;
		bool isAllOut = false;
		bool destroyQuote = false;
		
		QuoteView v = null;
		for (int i = 0;i<views.length;i++)
		{
		v = views[i] as QuoteView;
		// Each frame closes 30% of the gap to the stacked position, the sum of earlier heights; at
		// y 100 with a target of 62, y becomes 88.6.
		v.visual.y += (stackY-v.visual.y)*0.3f;
		stackY += v.myHeight;
		
		isAllOut = isAllOut || !v.isInSight;
		
		
		v.Update();
		
		
		
		
		// Only a first entry that is not already fading decides; it counts as at the top once its
		// y is at most 0.01.
		if (i==0 && !v.animToDestroy)
		{
		
		destroyQuote = !(v.visual.y>0.01f);
		
		}
		
		}
		
		if (isAllOut)
		{
		if (destroyQuote)
		{
		v = views[0] as QuoteView;
		v.AnimToDestroy(new Callback(new CallableDelegate(new Action<QuoteView>(DestroyThisView)), this, null));
		}
		}
	}
	
	private void DestroyThisView(QuoteView q)
	{
		q.Destroy();
		RemoveView(q);
	}
	
	public bool hasFinishedDialog{
		get {return  _hasFinishedDialog;}
	}
	
	public MovieClip  dummyDialog0{
		get { return this.visual.getChildByName("dummyDialog0") as MovieClip;}
	}
	public MovieClip  dummyDialog1{
		get { return this.visual.getChildByName("dummyDialog1") as MovieClip;}
	}
	public MovieClip  dummyDialog2{
		get { return this.visual.getChildByName("dummyDialog2") as MovieClip;}
	}
}
