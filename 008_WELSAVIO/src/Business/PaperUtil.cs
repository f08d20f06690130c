/*
 * Walks a Paper's parts, items, subitems and mark standards in order to sync resources, total the
 * full scores, list item IDs and copy question materials into working folders.
 * ComputePaperTotalScore first syncs the resources of every file-operation mark standard, then
 * sets up each file-operation mark tool before adding up GetFullScore. PreLoadQuestions sorts each
 * subitem's resources into common and internal lists, exports them through
 * CopyResource2KsDirectory and also syncs the mark standard resources. A null Parts, Items,
 * SubItemList or MarkStandardList throws, because none of the loops check for null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SYNETOR.QB.DomainModel;
using SYNETOR.QB.DomainModel.Entity;
using WELSAVIO.DomainModel.WELSAVIO.DomainModel.Mark;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using WELSAVIO.Base.Util.FS;

namespace WELSAVIO.Business
{
    public class PaperUtil
    {
        /// <summary>
        /// Only FileOperation mark standards are synced; other kinds are skipped before their
        /// Resource list is touched.
        /// </summary>
        private static void SyncPaperFileMarkStandResources(Paper paper)
        {
            foreach (var part in paper.Parts)
            {
                foreach (var item in part.Items)
                {
                    foreach (var markStandard in item.MarkStandardList)
                    {
                        if (markStandard.StandardType != MarkStandardType.FileOperation)
                        {
                            continue;
                        }

                        foreach (var resource in markStandard.Resource)
                        {
                            resource.Sync();
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Links each subitem back to the item that contains it.
        /// </summary>
        public static void BindPaperSubItemOwner(Paper paper)
        {
            foreach (var part in paper.Parts)
            {
                foreach (var item in part.Items)
                {
                    foreach (var subItem in item.SubItemList)
                    {
                        subItem.Owner = item;
                    }
                }
            }
        }

        public static double ComputePaperTotalScore(Paper paper)
        {
            // A null paper scores 0 instead of throwing.
            if (paper == null)
            {
                return 0;
            }

            // Resources are synced before any mark tool is set up in the loop below.
            SyncPaperFileMarkStandResources(paper);

            double score = 0;
            foreach (var part in paper.Parts)
            {
                foreach (var item in part.Items)
                    foreach (var markStandard in item.MarkStandardList)
                    {
                        if (markStandard.StandardType == MarkStandardType.FileOperation)
                        {
                            // The cast expects every FileOperation standard to carry a
                            // FileOperationMarkStandard; any other type throws
                            // InvalidCastException.
                            var fileOperationMarkStandard = (FileOperationMarkStandard) markStandard.MarkStandardInterface;
                            // The tool is set up with a null first argument and item-level marking
                            // before its full score is read.
                            fileOperationMarkStandard.InitializeMarkTool(null, MarkTypeEnum.Item);
                        }

                        // For example, two items with standards worth 5 and 10 give a total of 15.
                        score += markStandard.GetFullScore();
                    }
            }

            return score;
        }

        public static List<string> GetPaperItemIds(Paper paper)
        {
            // IDs follow part order and then item order; subitems are left out.
            var list=new List<string>();
            foreach (var part in paper.Parts)
            {
                foreach (var item in part.Items)
                {
                    list.Add(item.Sid);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns only the files exported into ksDirectory; copies to the other folders are not
        /// counted. With copyFilter, that filter decides which resources count as common.
        /// </summary>
        public static List<string> PreLoadQuestions(Paper paper, string ksDirectory = null, string originalResourceDirectory=null, string paperResourceDirectory = null, Func<Paper,Item,SubItem,Resource,bool> copyFilter = null, Func<Paper, Item, ItemMarkStandard, Resource, bool> markStandardResourceCopyFilter = null)
        {
            List<string> allPaperFiles=new List<string>();
            foreach (var part in paper.Parts)
            {
                foreach (var item in part.Items)
                {
                    foreach (var subItem in item.SubItemList)
                    {
                        // A null Resource list leaves both lists empty, but the copy steps below
                        // still run.
                        var resource = subItem.Resource;

                        List<Resource> subItemCommonResources = new List<Resource>();
                        List<Resource> subItemInternalResources = new List<Resource>();
                        if (resource != null)
                        {
                            foreach (var res in resource)
                            {
                                // When given, copyFilter replaces the COMMON-type test for
                                // choosing common resources.
                                if (copyFilter != null)
                                {
                                    if (copyFilter(paper, item, subItem, res))
                                    {
                                        SyncResource(new[] { res });
                                        subItemCommonResources.Add(res);
                                    }
                                }
                                else
                                {
                                    if (res.ResourceType == ResourceType.COMMON)
                                    {
                                        SyncResource(new[] { res });
                                        subItemCommonResources.Add(res);
                                    }
                                }

                                // This check ignores the filter, so every non-COMMON resource is
                                // internal, and a filtered one can end up in both lists.
                                if (res.ResourceType != ResourceType.COMMON)
                                {
                                    SyncResource(new[] { res });
                                    subItemInternalResources.Add(res);
                                }
                            }
                        }

                        // Common resources are exported to ksDirectory with the Directory option,
                        // and their paths are collected for the result.
                        allPaperFiles.AddRange(CopyResource2KsDirectory(subItemCommonResources, ksDirectory,
                            MaterialExtractOption.Directory));
                        // The same common resources are copied again to originalResourceDirectory;
                        // the returned paths are discarded here.
                        CopyResource2KsDirectory(subItemCommonResources, originalResourceDirectory,
                            MaterialExtractOption.Directory);
                        // Internal resources are exported only when a paper resource folder is
                        // given, into a subfolder named by the subitem Sid, using the Flat option.
                        if (paperResourceDirectory != null)
                        {
                            CopyResource2KsDirectory(subItemInternalResources, Path.Combine(paperResourceDirectory,subItem.Sid),
                                MaterialExtractOption.Flat);
                        }
                    }

                    
                    //选择题答案也应加载进来
                    foreach (var itemMarkStandard in item.MarkStandardList)
                    {
                        // Mark standard resources are only synced here, never exported.
                        if (itemMarkStandard.Resource != null)
                        {
                            if (markStandardResourceCopyFilter != null)
                            {
                                // With a filter, only the resources that match it are synced.
                                foreach (var res in itemMarkStandard.Resource.Where((resource)=>markStandardResourceCopyFilter(paper,item,itemMarkStandard,resource)))
                                {
                                    SyncResource(new []{ res });
                                }
                            }
                            else
                            {
                                SyncResource(itemMarkStandard.Resource);
                            }
                        }
                    }
                }
            }

            return allPaperFiles;
        }


        /// <summary>
        /// Syncs and then exports each resource, and returns all exported paths joined in input
        /// order. A null sequence gives an empty list.
        /// </summary>
        public static List<string>  CopyResource2KsDirectory(IEnumerable<Resource> resources, string ksDirectory = null,
            MaterialExtractOption option = default(MaterialExtractOption)
        )
        {
            List<string> transfer = new List<string>();

            if (resources == null)
            {
                return transfer;
            }
            foreach (var res in resources)
            {
                // Each resource is synced again here, even when the caller has already synced it,
                // as PreLoadQuestions does.
                res.Sync();
                transfer.AddRange(res.ExportToKsDirectory(ksDirectory,option));
            }

            return transfer;
        }

        public static void SyncResource(IEnumerable<Resource> resources)
        {
            // Null is ignored, so callers may pass a Resource list that is not set.
            if (resources == null)
            {
                return;
            }

            foreach (var resource in resources)
            {
                resource.Sync();
            }
        }
    }
}
