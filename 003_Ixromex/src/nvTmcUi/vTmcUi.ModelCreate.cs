/*
 * Builds and maintains a model group from saved test image sequences and derives per-frame low and
 * high limit images from it. A loaded test passes checks in btnTestHistoryAddToModel_Click, then
 * is marked, shown in the grid and deep-copied into list_MilModelGroupU16, with its ID at the same
 * index in list_ModelGroupID. Removal frees that test's buffers and keeps both lists aligned.
 * createModel decides whether the stored limits are stale and, for a small group, createSmallModel
 * rebuilds them. p_ModelGroupChanged and p_ModelCreationProblem are shared flags between these
 * steps and force a rebuild until one finishes.
 */
using Matrox.MatroxImagingLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ixromex.nuCal;
using Ixromex.nuMil;
using Ixromex.nuPalette;
using Ixromex.nuSeq;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npMsgBox;
using Ixromex.npProgress;
using Ixromex.npTmcModel;
using Ixromex.npTmcTime;
using Ixromex.npTmcUi;

namespace Ixromex.nvTmcUi
{
	internal partial class vTmcUi : Form
	{
		/// <summary>
		/// Deletes the .oseq and .jpg files for one test ID. For project file Proj.ext in folder D
		/// they are D\Proj\Test History\&lt;id&gt;.oseq and .jpg. A missing or locked file only
		/// shows a message, and the second file is still tried. If the deleted test is the one
		/// loaded, its images are released as well.
		/// </summary>
		private void deleteTestFiles(string testIDToDelete_)
		{
			string folderPath = "";
			try
			{
				folderPath = Path.GetDirectoryName(p_ProjectFilename) + "\\" + Path.GetFileNameWithoutExtension(p_ProjectFilename);
				if (File.Exists(folderPath + "\\Test History\\" + testIDToDelete_ + ".oseq"))
				{
					try
					{
						File.Delete(folderPath + "\\Test History\\" + testIDToDelete_ + ".oseq");
					}
					catch (Exception)
					{
						uUtility.ShowExclamMessage(folderPath + "\\Test History\\" + testIDToDelete_ + ".oseq could not be deleted.", "", "Delete Test Files", true);
					}
				}
				else
				{
					uUtility.ShowExclamMessage(folderPath + "\\Test History\\" + testIDToDelete_ + ".oseq does not exist.", "", "Delete Test Files", true);
				}
				if (File.Exists(folderPath + "\\Test History\\" + testIDToDelete_ + ".jpg"))
				{
					try
					{
						File.Delete(folderPath + "\\Test History\\" + testIDToDelete_ + ".jpg");
					}
					catch (Exception)
					{
						uUtility.ShowExclamMessage(folderPath + "\\Test History\\" + testIDToDelete_ + ".jpg could not be deleted.", "", "Delete Test Files", true);
					}
				}
				else
				{
					uUtility.ShowExclamMessage(folderPath + "\\Test History\\" + testIDToDelete_ + ".jpg does not exist.", "", "Delete Test Files", true);
				}
				if (p_TestID == testIDToDelete_)
				{
					clearTestList();
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Frees every non-null MIL buffer of the loaded test and empties the list, so
		/// list_MilTestU16.Count == 0 afterwards, which the add handler reads as "no test loaded".
		/// </summary>
		private void clearTestList()
		{
			int index = 0;
			try
			{
				index = 0;
				while (index < list_MilTestU16.Count)
				{
					if (list_MilTestU16[index] != MIL.M_NULL)
					{
						MIL.MbufFree(list_MilTestU16[index]);
						// Nulling each slot before Clear means an exception partway through leaves
						// no freed ID in the list to be freed a second time.
						list_MilTestU16[index] = MIL.M_NULL;
					}
					index++;
				}
				list_MilTestU16.Clear();
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Checks run in order and only the first failing one is reported. The test is added only
		/// when it is loaded, saved, the group holds fewer than 30 tests, the image count matches
		/// the group and the ID is new.
		/// </summary>
		private void btnTestHistoryAddToModel_Click(object sender, EventArgs e)
		{
			try
			{
				if (list_MilTestU16.Count == 0)
				{
					uUtility.ShowInfoMessage("A test has not been created or opened.", "Add To Model Group");
				}
				else if (!p_TestSaved)
				{
					uUtility.ShowInfoMessage("A test can be added to the model group only if it has been previously saved.", "Add To Model Group");
				}
				else if (p_DataSet.Tables["ModelGroupFill"].Rows.Count >= 30)
				{
					uUtility.ShowInfoMessage("The maximum number of model group tests (" + 30.ToString() + ") has been reached.\r\n\n" + "You must remove at least one model group test in order to add another test.", "Maximum Number of Model Group Tests Reached");
				}
				else if ((double)list_MilTestU16.Count != (uSeq.g_CurrentRateHz * pTmcTime.g_TestTimeSec) + 1.0)
				{
					uUtility.ShowInfoMessage("Test ID = \"" + p_TestID + "\" cannot be added to the model group.\r\n\n" + "The number of test images is not equal to the number of images in the model group.", "Invalid Test Sequence Size");
				}
				else if (doesIDExistInModelGroup(p_TestID))
				{
					uUtility.ShowInfoMessage("Test ID = \"" + p_TestID + "\" has already been added to the model group.", "Model Group ID Conflict");
				}
				else if (pMsgBox.ShowformInvoke("Test ID = \"" + p_TestID + "\" will be added to the model group.\r\n\n" + "Are you sure you want to continue?", "Add To Model Group", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
				{
					// Order matters: the test is marked and the grid refreshed before the images
					// are cloned into the in-memory group.
					markTestAsModelGroup(p_TestID);
					populateModelGroupDataGrid();
					addLoadedTestToModelGroup();
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Appends the loaded test to the group. The ID goes into list_ModelGroupID and a cloned
		/// image list goes into list_MilModelGroupU16 at the same index, which removal and
		/// createSmallModel rely on. Setting p_ModelGroupChanged makes createModel rebuild.
		/// </summary>
		private void addLoadedTestToModelGroup()
		{
			string newID_ = "";
			List<MIL_ID> list_SeqU16 = new List<MIL_ID>();
			try
			{
				newID_ = p_TestID;
				addTestIDToModelGroupList(newID_);
				// Clones are stored rather than the loaded IDs, so clearTestList can later free
				// the loaded test without invalidating group buffers.
				foreach (MIL_ID milImageU16 in list_MilTestU16)
				{
					addNewImageToModelGroupTestList(list_SeqU16, milImageU16);
				}
				list_MilModelGroupU16.Add(list_SeqU16);
				p_ModelGroupChanged = true;
				if (pTmcUi.g_FLoaded)
				{
					UpdateStatusMessages();
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		private void addTestIDToModelGroupList(string newID_)
		{
			string id = "";
			id = newID_;
			list_ModelGroupID.Add(id);
		}

		/// <summary>
		/// Clones one image with its pixel data (M_COPY_SRC_DATA) and appends the clone. The
		/// caller's list then owns the new buffer and must free it.
		/// </summary>
		private void addNewImageToModelGroupTestList(List<MIL_ID> list_SeqU16_, MIL_ID milImageU16_)
		{
			MIL_ID milCloneU16 = MIL.M_NULL;
			try
			{
				MIL.MbufClone(milImageU16_, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SRC_DATA, ref milCloneU16);
				list_SeqU16_.Add(milCloneU16);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		private void btnModelGroupRemove_Click(object sender, EventArgs e)
		{
			string testID = "";
			try
			{
				if (!p_ProjectExists)
				{
					uUtility.ShowInfoMessage("A project has not been created or opened.", "Remove Selected Model Group Test");
				}
				else if (list_MilModelGroupU16.Count == 0)
				{
					uUtility.ShowInfoMessage("No model group tests exist.", "Remove Selected Model Group Test");
				}
				else if (dgvModelGroup.SelectedRows.Count == 0)
				{
					uUtility.ShowInfoMessage("A model group tests has not been selected.", "Remove Selected Model Group Test");
				}
				else if (uSeq.g_IsPlaying)
				{
					uUtility.ShowInfoMessage("A model group test cannot be removed while playing an image sequence.", "Remove Selected Model Group Test");
				}
				else
				{
					// The test ID is taken from the first cell of the first selected row.
					testID = dgvModelGroup.SelectedRows[0].Cells[0].Value.ToString();
					if (pMsgBox.ShowformInvoke("Test ID = \"" + testID + "\" will be removed from the model group.\r\n\n" + "Are you sure you want to continue?", "Remove Model Group Test", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
					{
						removeSelectedTestFromModelGroupList();
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Removes the grid-selected test from the group when the form is loaded. The first
		/// matching ID is removed, that test's buffers are freed, and then its image list is
		/// removed at the same index, so the two lists stay aligned. The grid is refreshed and
		/// scrolled, and the sequence is redrawn at the current image index.
		/// </summary>
		private void removeSelectedTestFromModelGroupList()
		{
			string testID = "";
			int groupIndex = 0;
			int imageIndex = 0;
			try
			{
				if (pTmcUi.g_FLoaded)
				{
					if (dgvModelGroup.SelectedRows.Count == 0)
					{
						return;
					}
					testID = dgvModelGroup.SelectedRows[0].Cells[0].Value.ToString();
					groupIndex = 0;
					while (groupIndex < list_ModelGroupID.Count)
					{
						if (list_ModelGroupID[groupIndex] == testID)
						{
							// Removing the ID first is fine because groupIndex still addresses the
							// matching image list below.
							list_ModelGroupID.RemoveAt(groupIndex);
							imageIndex = 0;
							while (imageIndex < list_MilModelGroupU16[groupIndex].Count)
							{
								if (list_MilModelGroupU16[groupIndex][imageIndex] != MIL.M_NULL)
								{
									MIL.MbufFree(list_MilModelGroupU16[groupIndex][imageIndex]);
									list_MilModelGroupU16[groupIndex][imageIndex] = MIL.M_NULL;
								}
								imageIndex++;
							}
							list_MilModelGroupU16.RemoveAt(groupIndex);
							break;
						}
						groupIndex++;
					}
					unmarkTestAsModelGroup(testID);
					populateModelGroupDataGrid();
					uMain.VUi.ScrollDataGridViewToShowSelectedRow(dgvModelGroup);
					SetTmcSequence(uSeq.g_ImageIndex);
				}
				// Set even when the form is not loaded, so the model is treated as stale either
				// way.
				p_ModelGroupChanged = true;
				if (pTmcUi.g_FLoaded)
				{
					UpdateStatusMessages();
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		private void btnModelGroupCreateModel_Click(object sender, EventArgs e)
		{
			createModel(true);
		}

		/// <summary>
		/// Rebuilds the model limits only when something changed and the project, group and
		/// playback state allow it. autoscale_ controls whether the palette is rescaled after the
		/// build.
		/// </summary>
		private void createModel(bool autoscale_)
		{
			int rowIndex = 0;
			Color headerColor = default(Color);
			bool modelNeedsUpdate = false;
			int expectedImageCount = 0;
			int groupTestCount = 0;
			try
			{
				// Frame count the limit lists must hold, for example 20 Hz and 3 s gives 61.
				expectedImageCount = Convert.ToInt32(pTmcUi.g_AnalysisRateHz * pTmcTime.g_TestTimeSec) + 1;
				// groupTestCount stays 0 when the connection is not open, so a closed database is
				// reported as an empty group.
				if (p_DataConnection.State == ConnectionState.Open)
				{
					groupTestCount = p_DataSet.Tables["ModelGroupFill"].Rows.Count;
				}
				// A rebuild is needed if the group changed, group size or spatial tolerance differ
				// from what the model was built with, either limit list has the wrong length, or
				// the last build did not finish.
				if (p_ModelGroupChanged)
				{
					modelNeedsUpdate = true;
				}
				else if (pTmcModel.g_GroupSize != p_ModelGroupSize)
				{
					modelNeedsUpdate = true;
				}
				else if (pTmcModel.g_SpatialTolerance != p_ModelSpatialTolerance)
				{
					modelNeedsUpdate = true;
				}
				else if (list_MilLoLimModelF32.Count != expectedImageCount || list_MilHiLimModelF32.Count != expectedImageCount)
				{
					modelNeedsUpdate = true;
				}
				else if (p_ModelCreationProblem)
				{
					modelNeedsUpdate = true;
				}
				else
				{
					modelNeedsUpdate = false;
				}
				if (!p_ProjectExists)
				{
					uUtility.ShowInfoMessage("A project has not been created or opened.", "Create Model");
				}
				else if (groupTestCount == 0)
				{
					uUtility.ShowInfoMessage("No model group tests exist.", "Create Model");
				}
				else if (!modelNeedsUpdate)
				{
					uUtility.ShowInfoMessage("The model does not need to be updated.", "Create Model");
				}
				else if (uSeq.g_IsPlaying)
				{
					uUtility.ShowInfoMessage("A model cannot be created while playing an image sequence.", "Create Model");
				}
				else
				{
					// Only the small-group path is built by createSmallModel. Any other group size
					// goes to createLargeModel.
					if (pTmcModel.g_GroupSize == pTmcModel.E_GroupSize.smallGroup)
					{
						createSmallModel();
						if (autoscale_)
						{
							uPalette.AutoScale();
						}
					}
					else
					{
						createLargeModel();
						if (autoscale_)
						{
							uPalette.AutoScale();
						}
					}
					// Paints the first cell of every row with the header's selection color, in
					// both normal and selected state.
					rowIndex = 0;
					while (rowIndex < dgvModelGroup.Rows.Count)
					{
						headerColor = dgvModelGroup.Columns[0].HeaderCell.Style.SelectionBackColor;
						dgvModelGroup.Rows[rowIndex].Cells[0].Style.BackColor = headerColor;
						dgvModelGroup.Rows[rowIndex].Cells[0].Style.SelectionBackColor = headerColor;
						rowIndex++;
					}
					p_ModelGroupSize = pTmcModel.g_GroupSize;
					// A cancelled or failed build leaves p_ModelCreationProblem true, so
					// p_ModelGroupChanged stays true and the next attempt rebuilds.
					if (!p_ModelCreationProblem)
					{
						p_ModelGroupChanged = false;
					}
					if (pTmcUi.g_FLoaded)
					{
						UpdateStatusMessages();
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Computes per-frame limits over all group tests. Each frame is subtracted from frame 0 of
		/// its own test and combined with uCal.g_16Bit0, then clamped. The high limit is the
		/// pixelwise maximum across tests and the low limit is the minimum. A nonzero spatial
		/// tolerance then widens both over a square neighborhood.
		/// </summary>
		private void createSmallModel()
		{
			MIL_ID milBaseF32 = MIL.M_NULL;
			MIL_ID milFrameF32 = MIL.M_NULL;
			MIL_ID milDiffF32 = MIL.M_NULL;
			int imageIndex = 0;
			int testIndex = 0;
			int imageCount = 0;
			MIL_ID milMaxU16 = MIL.M_NULL;
			MIL_ID milMinU16 = MIL.M_NULL;
			MIL_ID milStructElem = MIL.M_NULL;
			int kernelSize = 0;
			uint[,] userArray = null;
			int row = 0;
			int col = 0;
			try
			{
				MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milBaseF32);
				MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milFrameF32);
				MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milDiffF32);
				MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milMaxU16);
				MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milMinU16);
				// Marked as a problem up front and cleared only after the last step, so cancel or
				// an exception leaves the model flagged as not built.
				p_ModelCreationProblem = true;
				clearModelLimits();
				// The frame count is taken from the first group test. The add handler admits only
				// tests of the expected length.
				imageCount = Convert.ToInt32(list_MilModelGroupU16[0].Count);
				imageIndex = 1;
				while (imageIndex <= imageCount)
				{
					// Called once per frame before the loops below index list_MilHiLimModelF32 and
					// list_MilLoLimModelF32 by frame index.
					addImageToHighAndLowModelLists();
					imageIndex++;
				}
				// Progress runs to imageCount times the number of tests.
				pProgress.ShowformInvoke("Creating Model", true, false, 0, imageCount * list_MilModelGroupU16.Count, 0);
				testIndex = 0;
				while (testIndex <= list_MilModelGroupU16.Count - 1)
				{
					pProgress.SetMessageInvoke(list_ModelGroupID[testIndex]);
					imageIndex = 0;
					while (imageIndex <= imageCount - 1)
					{
						// Pumps UI messages so the progress form's cancel button can be seen.
						// Returning here still runs the finally block, which closes the progress
						// form and frees the buffers.
						Application.DoEvents();
						if (pProgress.g_OperationWasCanceled)
						{
							pProgress.g_OperationWasCanceled = false;
							uUtility.ShowInfoMessage("The model was not created.\r\n\n" + "Before conducting a test, press the Create Model button to create a model.", "Create Model");
							return;
						}
						// Linear step count. With 51 frames, test 2 frame 3 reports 2*51+3 = 105.
						pProgress.SetValueInvoke((testIndex * imageCount) + imageIndex);
						pProgress.SetMessageInvoke("image #" + ((testIndex * imageCount) + imageIndex).ToString());
						MIL.MbufCopy(list_MilModelGroupU16[testIndex][0], milBaseF32);
						MIL.MbufCopy(list_MilModelGroupU16[testIndex][imageIndex], milFrameF32);
						MIL.MimArith(milFrameF32, milBaseF32, milDiffF32, MIL.M_SUB + MIL.M_SATURATION);
						MIL.MimArith(milDiffF32, uCal.g_16Bit0, milDiffF32, 1073782784L);
						// Clamps to 0..65535, the unsigned 16-bit range.
						MIL.MimArith(milDiffF32, 0.0, milDiffF32, MIL.M_MAX_CONST);
						MIL.MimArith(milDiffF32, 65535.0, milDiffF32, MIL.M_MIN_CONST);
						// The first test seeds both limits for a frame, and later tests widen them
						// with pixelwise max and min.
						if (testIndex == 0)
						{
							MIL.MbufCopy(milDiffF32, list_MilHiLimModelF32[imageIndex]);
							MIL.MbufCopy(milDiffF32, list_MilLoLimModelF32[imageIndex]);
						}
						else
						{
							MIL.MimArith(list_MilHiLimModelF32[imageIndex], milDiffF32, list_MilHiLimModelF32[imageIndex], MIL.M_MAX);
							MIL.MimArith(list_MilLoLimModelF32[imageIndex], milDiffF32, list_MilLoLimModelF32[imageIndex], MIL.M_MIN);
						}
						// milMaxU16 and milMinU16 track the overall extremes across every frame of
						// every test, seeded by the very first difference image.
						if (testIndex == 0 && imageIndex == 0)
						{
							MIL.MbufCopy(milDiffF32, milMaxU16);
							MIL.MbufCopy(milDiffF32, milMinU16);
						}
						else
						{
							MIL.MimArith(milMaxU16, milDiffF32, milMaxU16, MIL.M_MAX);
							MIL.MimArith(milMinU16, milDiffF32, milMinU16, MIL.M_MIN);
						}
						imageIndex++;
					}
					testIndex++;
				}
				if (pTmcModel.g_SpatialTolerance > 0)
				{
					// Tolerance t gives a (2t+1) square kernel, so t = 2 yields 5x5 with 25
					// elements.
					kernelSize = (2 * pTmcModel.g_SpatialTolerance) + 1;
					MIL.MbufAlloc2d(uMil.g_milSystem, kernelSize, kernelSize, 32 + MIL.M_UNSIGNED, 134217728L, ref milStructElem);
					userArray = new uint[kernelSize, kernelSize];
					row = 0;
					while (row <= kernelSize - 1)
					{
						col = 0;
						while (col <= kernelSize - 1)
						{
							// All ones, so every neighbor takes part in the rank.
							userArray[row, col] = 1u;
							col++;
						}
						row++;
					}
					MIL.MbufPut(milStructElem, userArray);
					imageIndex = 0;
					while (imageIndex < imageCount)
					{
						// Rank 0 is the neighborhood minimum, so the low limit drops to the
						// smallest value within the tolerance. Rank kernelSize*kernelSize-1 (24
						// for 5x5) is the maximum and raises the high limit.
						MIL.MimRank(list_MilLoLimModelF32[imageIndex], list_MilLoLimModelF32[imageIndex], milStructElem, 0L, 512L);
						MIL.MimRank(list_MilHiLimModelF32[imageIndex], list_MilHiLimModelF32[imageIndex], milStructElem, (long)((kernelSize * kernelSize) - 1), 512L);
						imageIndex++;
					}
				}
				setModelCreationSettings();
				p_ModelCreationProblem = false;
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
			finally
			{
				// Runs on success, cancel and exception alike, closing progress and freeing only
				// the scratch buffers that were allocated.
				pProgress.CloseformInvoke();
				if (milBaseF32 != MIL.M_NULL)
				{
					MIL.MbufFree(milBaseF32);
				}
				if (milFrameF32 != MIL.M_NULL)
				{
					MIL.MbufFree(milFrameF32);
				}
				if (milDiffF32 != MIL.M_NULL)
				{
					MIL.MbufFree(milDiffF32);
				}
				if (milMaxU16 != MIL.M_NULL)
				{
					MIL.MbufFree(milMaxU16);
				}
				if (milMinU16 != MIL.M_NULL)
				{
					MIL.MbufFree(milMinU16);
				}
				if (milStructElem != MIL.M_NULL)
				{
					MIL.MbufFree(milStructElem);
				}
			}
		}
	}
}
