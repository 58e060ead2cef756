/*
 * Scales and shows or hides a progress bar's thumb to match the bar's value; OnValueChanged has to
 * be called whenever that value changes.
 */
using UnityEngine;

public class UIProgressThumb : MonoBehaviour 
{
	[SerializeField]
	private UIProgressBar		progressBar;

	float baseV = 0.08f;
	Vector3 myScale = new Vector3(1, 1, 1);
	
	public void OnValueChanged()
	{
		if (progressBar != null) 
		{
			Transform thumb = progressBar.thumb;
			if(thumb!=null)
			{
				float v=progressBar.value;
				
				if(v<0.04f||v>0.999f)
				{
					SafeGameObject.SetActiveSafe(thumb.gameObject, false);
				}
				else
				{
					// Below 0.08 the thumb narrows in proportion, so a value of 0.04 gives a scale
					// of 0.5. Values outside 0.04–0.999 hide it.
					myScale.x = v / baseV;
					if(myScale.x > 1)
					{
						myScale.x = 1;
					}
					thumb.localScale = myScale;

					SafeGameObject.SetActiveSafe(thumb.gameObject, true);
				}
			}
		}
	}
}
