/*
 * Fills one finished-task row from FortressTaskManager by task id: the description, a localized
 * result text, and exactly one of the two signs, chosen by whether the task's status is Success.
 */
using UnityEngine;

// Finished fortress task row: its description and whether it succeeded or failed.
public class UIDetailFinish : MonoBehaviour
{
	public UILabel LabelDesc;
	public UILabel LabelResult;
	public GameObject SuccessSign;
	public GameObject FailSign;

	public void UpdateUI(int taskId)
	{
		FortressTask task = FortressTaskManager.instance.GetTask(taskId);
		// An unknown task id leaves the row showing whatever it held before.
		if (task == null)
		{
			return;
		}
		// Any status other than Success counts as failed here.
		bool bSuccess = task.currentStatus == FortressTaskStatus.Success;
		if (LabelDesc) LabelDesc.text = task.description;
		if (LabelResult) LabelResult.text = TextDataManager.GetText(bSuccess ? "UI_TEXT_FORTRESS_SUCCESS" : "UI_TEXT_FORTRESS_FAIL");
		SafeGameObject.SetActiveSafe(SuccessSign, bSuccess);
		SafeGameObject.SetActiveSafe(FailSign, !bSuccess);
	}
}
