/*
 * Checks each bar file in the list box asynchronously, keeping at most twice the processor count
 * in flight. At that limit it waits for any check to finish, reports non-empty results and drops
 * finished tasks; after the loop it awaits the rest. The final status depends on whether the
 * results box is still empty.
 */
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.IO.Compression;
using System.Web;
using System.Security.Principal;
using System.Xml.Serialization;

namespace ValdaTra
{
    public partial class BBTool : Form
    {
        private async void VerifyBars()
		{
			List<Task<string>> taskList = new List<Task<string>>();
			// On a 4-core machine this allows 8 checks at once.
			int maxTasks = (Environment.ProcessorCount) * 2;
			
			initCancel();
			SetStatus("Beginning Bar file verification", true);
			txtResults.Text = "";
			
			foreach (ListItem BarFile in lbBarFiles.Items)
            {
				// Cancelling only stops new checks; ones already started are still awaited below.
				if (Cancel)
				{
					SetVerifyStatus("Cancelled Verification process");
					break;
				}
				
				if (taskList.Count >= maxTasks)
				{
					await Task.WhenAny(taskList.ToArray());
					 
					foreach (var t in taskList)
					{
						if (t.IsCompleted)
						{
							string text = t.Result;
							if (!string.IsNullOrEmpty(text))
								SetVerifyStatus(text);
						}
					}
					// Dropping finished tasks frees slots and stops their results being reported
					// again.
					taskList.RemoveAll(a => a.IsCompleted);
				}
				
				SetStatus("Starting to verify "+BarFile.FileName);
				
				var task = VerifyBar(BarFile);
				
				taskList.Add(task);
				
				Application.DoEvents();
            }
			
			SetStatus("Wait for bar file verification to complete...");
			await Task.WhenAll(taskList.ToArray());
			
			foreach (var t in taskList)
			{
				if (t.IsCompleted)
				{
					string text = t.Result;
					if (!string.IsNullOrEmpty(text))
						SetVerifyStatus(text);
				}
			}
			
			taskList.Clear();

			// The box was cleared at the start, so any text now counts as a warning.
			if (txtResults.Text == "")
				SetStatus("Bar file verification complete", false);
			else
				SetStatus("Bar file verification complete with Warnings", false);
			CancelCancel();
		}
    }
}
