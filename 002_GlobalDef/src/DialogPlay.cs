/*
 * Shows one story entry in NGUI widgets. A new entry refreshes the name, portrait and typed text.
 * Calling Play again with the entry already shown either completes the typing at once or, once
 * typing is done, makes DialogManager advance to the next entry and play it.
 */
using UnityEngine;

public class DialogPlay : DialogBase {

	public UIPlayLabel playLabel;
	public UITexture texHero;
	public UISprite sprHero;
	public UILabel labName;
	public UISprite sprName;

	public override void Play(StroyStruct data)
	{
		if(currentDialog == null)
		{
			Refresh(data);
		}
		else
		{
			if(data == currentDialog)
			{
				if(playLabel.isPlaying)
				{
					playLabel.StopAndFinish();
					playLabel.label.text = currentDialog.des;
				}
				else
				{
					DialogManager.instance.CurDialogFinish();
					DialogManager.instance.Play();
				}
			}
			else
			{
				ToNext(data);
			}
		}
	}

	void Refresh(StroyStruct data)
	{
		currentDialog = data;

		if(labName)
		{
			labName.text = GetCharName();
		}

		if(sprName)
		{
			// The name sprite is the portrait name with "0" appended.
			sprName.spriteName = data.heroPic + 0;
			sprName.MakePixelPerfect();
		}

		// use ui atlas
		if(sprHero)
		{
			sprHero.spriteName = data.heroPic;
		}

		if(texHero)
		{
			// use common texture
			Texture2D tex = GlobalFunc.GetDialogPic(data.heroPic);
			if(tex)
			{
				texHero.mainTexture = tex;
			}
		}

		playLabel.Play(data.des , data.speed);
	}	
	
	void ToNext(StroyStruct data)
	{
		Refresh(data);
	}

	private string GetCharName()
	{
		return MonoInstancePool.getInstance<UserData>().teamName;
	}
}
