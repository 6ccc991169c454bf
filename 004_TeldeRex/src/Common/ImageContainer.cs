/*
 * Holds one shared list of project images, created on the first GetInstance call and returned to
 * every later caller; the list is a public field that callers change directly.
 */
using System.Collections.Generic;
using Common.Services;
using TeldeRex.ObjectModel.ProjectModels;

namespace TeldeRex.Common
{
    public sealed class ImageContainer
    {
        public List<ProjectImageModel> Images;

        private static ImageContainer _instance;

        private ImageContainer()
        {
            Images = new List<ProjectImageModel>();
        }

        public static ImageContainer GetInstance()
        {
            return _instance ?? (_instance = new ImageContainer());
        }
    }
}
