using System.Collections.Generic;

namespace ChromatixFramework.ImagePool
{
    /// <summary>
    /// Raised with the scenario and block whose pool entries changed.
    /// </summary>
    public delegate void ImagePoolEventHandler(object sender, string scenarioName, string blockName);
    /// <summary>
    /// Interface for  Image Pool. This Image Pool holds unique image set per Module/Referrer(Like UT) 
    /// </summary>
    public interface IImagePool
    {
        /// <summary>
        /// Get the Image list from Image Pool
        /// </summary>
        /// <param name="scenarioName">Scenario Name which will be unique among Module/Referrer(Like UT)</param>
        /// <param name="blockName">Block Name whose images need to be returned. If it is null, returns all the Images for the given Scenario</param>
        /// <param name="regionIdx">Region Index; If it is negative value, will not refer region index. Then returns all the images for the given block name</param>
        /// <returns></returns>
        List<string> GetImages(string scenarioName, string blockName, int regionIdx);

        /// <summary>
        /// Holds the image path for the given Scenario and Block names
        /// </summary>
        /// <param name="scenarioName">Scenario Name which will be unique among Module/Referrer(Like UT)</param>
        /// <param name="blockName">Block Name whose images need to be returned. If it is null, returns all the Images for the given Scenario</param>
        /// <param name="regionIdx">Region Index; If it is negative value, will not refer region index. Then returns all the images for the given block name</param>
        /// <param name="imagePath"></param>
        /// <returns></returns>
        bool AddImage(string scenarioName, string blockName, int regionIdx, string imagePath);

        /// <summary>
        /// Remove the image(s) from Image Pool based on Scenario and Block names
        /// </summary>
        /// <param name="scenarioName">Scenario Name which will be unique among Module/Referrer(Like UT)</param>
        /// <param name="blockName">Block Name whose images need to be returned. If it is null, returns all the Images for the given Scenario</param>
        void RemoveImages(string scenarioName, string blockName);

        /// <summary>
        /// Remove the image(s) from Image Pool based on Scenario and Block names
        /// </summary>
        /// <param name="scenarioName">Scenario Name which will be unique among Module/Referrer(Like UT)</param>
        /// <param name="blockName">Block Name whose images need to be returned. If it is null, returns all the Images for the given Scenario</param>
        /// <param name="regionIdx">Region Index; If it is negative value, will not refer region index. Then returns all the images for the given block name</param>
        void RemoveImages(string scenarioName, string blockName, int regionidx);

        /// <summary>
        /// Remove the image(s) from Image Pool based on its path
        /// </summary>
        /// <param name="scenarioName">Scenario Name which will be unique among Module/Referrer(Like UT)</param>
        /// <param name="blockName">Block Name whose images need to be returned. If it is null, returns all the Images for the given Scenario</param>
        /// <param name="regionIdx">Region Index; If it is negative value, will not refer region index. Then returns all the images for the given block name</param>
        /// <param name="imagePath"></param>
        void RemoveImage(string scenarioName, string blockName, int regionidx, string imagePath);

        /// <summary>
        /// Remove all the Images from Image Pool
        /// </summary>
        void RemoveAllImages();

        /// <summary>
        /// Store Image Pool to the given path
        /// </summary>
        /// <param name="path">Image Pool Information will be stored in this path </param>
        void StoreToXML(string path = "");

        /// <summary>
        /// API to register for Image Pool
        /// </summary>
        /// <param name="handler">call back function</param>
        void RegisterHandler(ImagePoolEventHandler handler);

        /// <summary>
        /// API to unregister from Image Pool
        /// </summary>
        /// <param name="handler">call back function</param>
        void UnregisterHandler(ImagePoolEventHandler handler);
    }
}
