/*
 * Chooses render quality for the device. Awake caps the texture mip level by screen height and
 * turns off environment batching on Mali GPUs. If a frame-rate mean and deviation were stored
 * earlier through InventoryManager, Awake applies quality from them at once. StartSampling pushes
 * a new FrameSample, Update fills it for just over a second, and StopSampling turns all valid
 * samples into a mean and a mean absolute deviation. SetSampledQuality then stores those figures,
 * picks a tier, anti-aliasing cap and screen scale, and resizes the screen.
 */
using UnityEngine;
using System.Collections.Generic;

public class QualityControlManager : Singleton<QualityControlManager> {

    public enum DeviceQuality
    {
        VeryLow = 0,
        Low = 1,
        Normal = 2
    }

    /// <summary>
    /// One sampling window: Update counts its frames and sums its seconds, and StopSampling fills
    /// in fps and valid.
    /// </summary>
    public class FrameSample
    {
        public int frameCount;
        public double accumulatedTime;
        public double fps;
        public bool valid;

        public FrameSample()
        {
            frameCount = 0;
            accumulatedTime = 0;
            fps = 0;
            valid = false;
        }
    }
	
	/// <summary>
	/// Scale factors applied to the startup resolution in SetSampledQuality.
	/// </summary>
	private static readonly float SIZE_ADJUST_NORMAL = 1f;
	private static readonly float SIZE_ADJUST_SMALL = .75f;
	private static readonly float SIZE_ADJUST_VERY_SMALL = .50f;
	private int maxMip = 0;
	
	private float screenSize  = SIZE_ADJUST_NORMAL;
	private DeviceQuality deviceQuality = DeviceQuality.Normal;
    /// <summary>
    /// A VeryLow or Low value here forces that tier in SetSampledQuality, whatever rate is
    /// measured.
    /// </summary>
    private DeviceQuality initialDeviceQuality = DeviceQuality.Normal;

    private List<FrameSample> frameSamples = new List<FrameSample>();
    private bool shouldSample;
    private double sampledFPSMean;
    private double sampledFPSDeviation;
    private bool hasDeviceSampling;
    private bool latestSampleApplied;

    private int initialAAQuality;
    private bool useDynamicBatching = true;
    private bool batchEnvironmentObjects = true;
    /// <summary>
    /// Captured in Awake; every resolution change scales from it, so repeated adjustments never
    /// compound.
    /// </summary>
    private Vector2 initialScreenSize;

    public DeviceQuality Quality
    {
        get { return deviceQuality; }
    }

    public bool BatchEnvironmentObjects
    {
        get
        {
            return batchEnvironmentObjects;
        }
    }

    public bool HasDeviceSampling
    {
        get
        {
            return hasDeviceSampling;
        }
    }

    public bool IsSampling
    {
        get
        {
            return shouldSample;
        }
    }

    public void GetSamples(out double mean, out double deviation)
    {
        if (hasDeviceSampling)
        {
            mean = sampledFPSMean;
            deviation = sampledFPSDeviation;
        }
        else
        {
            mean = 0;
            deviation = 0;
        }
    }

    /// <summary>
    /// Restores the tier, anti-aliasing and full startup resolution and drops all samples, but
    /// keeps hasDeviceSampling and the last mean and deviation.
    /// </summary>
    public void ResetQuality()
    {
        deviceQuality = initialDeviceQuality;
        QualitySettings.antiAliasing = initialAAQuality;

        screenSize = SIZE_ADJUST_NORMAL;
        SetResolution((int)initialScreenSize.x, (int)initialScreenSize.y);
        
        frameSamples.Clear();
    }

	// Set maximum allowed mip level based on screen height.
    void Awake( )
	{
        initialScreenSize = new Vector2(Screen.width, Screen.height);

		// Example: a height of 1136 keeps maxMip 0, 800 gives 1 and 480 gives 2;
		// masterTextureLimit then skips that many top mip levels.
		if(Screen.height <= 960) // iPhone 4(s)
		{
			maxMip = 1; // 512x512 textures
			if(Screen.height <= 480) // iPhone 3(g)
			{
				maxMip = 2; // 256x256 textures
			}
		}

        string deviceName = SystemInfo.graphicsDeviceName;
        if (deviceName.Contains("Mali"))
        {
            // Environment object batching is turned off on Mali GPUs.
            batchEnvironmentObjects = false;
        }

        hasDeviceSampling = false;

        QualitySettings.masterTextureLimit = maxMip;
        QualitySettings.antiAliasing = initialAAQuality;

        deviceQuality = initialDeviceQuality;

        sampledFPSMean = Singleton<InventoryManager>.Instance.GetSampledQualityMean();
        sampledFPSDeviation = Singleton<InventoryManager>.Instance.GetSampledQualityDeviation();
        
        // Both stored values must be positive and not NaN; otherwise the startup settings stay in
        // place.
        if(!double.IsNaN(sampledFPSMean) && sampledFPSMean > 0 && !double.IsNaN(sampledFPSDeviation) && sampledFPSDeviation > 0) // Previously sampled case
        {
            hasDeviceSampling = true;
            SetSampledQuality();
        }

        Logger.Log("Quality setting. Max mip: " + maxMip + ", screen adjust: " + screenSize + ", quality: " + deviceQuality);
	}

    void Update()
    {
        // Sample 1 second worth of frames
        if (shouldSample && frameSamples.Count > 0)
        {
            // Only the newest window, at index 0, grows; older windows stay frozen.
            frameSamples[0].frameCount++;
            frameSamples[0].accumulatedTime += Time.deltaTime;
            
            if (frameSamples[0].accumulatedTime > 1.0)
            {
                StopSampling();
            }
        }
    }

    public void StartSampling()
    {
        // Inserting at the front keeps earlier windows, so each StopSampling averages every window
        // since the last ResetQuality.
        frameSamples.Insert(0, new FrameSample());
        shouldSample = true;
    }
    
    public void StopSampling()
    {
        if (shouldSample)
        {
            shouldSample = false;

            sampledFPSMean = 0;
            sampledFPSDeviation = 0;

            var samples = 0;
            for (var i = 0; i < frameSamples.Count; i++)
            {
                // Windows shorter than one 60 fps frame are skipped, which also keeps the fps
                // division away from zero time.
                if (frameSamples[i].frameCount >= 0 && frameSamples[i].accumulatedTime > 1.0 / 60.0)
                {
                    frameSamples[i].fps = frameSamples[i].frameCount / frameSamples[i].accumulatedTime;
                    sampledFPSMean += frameSamples[i].fps;
                    samples++;
                    frameSamples[i].valid = true;
                }
            }

            if (samples != 0)
            {
                sampledFPSMean /= samples;
                // Deviation is the average absolute distance from the mean. Example: windows at 30
                // and 50 fps give a mean of 40 and a deviation of 10.
                for (var i = 0; i < frameSamples.Count; i++)
                {
                    if (frameSamples[i].valid)
                        sampledFPSDeviation += System.Math.Abs(sampledFPSMean - frameSamples[i].fps);
                }
                sampledFPSDeviation /= samples;
                
                hasDeviceSampling = true;
                // Clearing this lets the next SetSampledQuality apply the new figures.
                latestSampleApplied = false;
            }
        }
    }

    // Defaults to startup detection if no updated analytics available
    public void SetSampledQuality()
    {
        // Applies at most once per new sample set; later calls do nothing until StopSampling
        // produces more.
        if (!latestSampleApplied)
        {
            if (hasDeviceSampling && !double.IsNaN(sampledFPSMean)) // Update device settings from analytics
            {
                Singleton<InventoryManager>.Instance.SetSampledQualityMean(sampledFPSMean);
                Singleton<InventoryManager>.Instance.SetSampledQualityDeviation(sampledFPSDeviation);

                // Force quality when device quality autodetect predicted something other than measured
                // analytic FPS. Using a conservative (mean - dev) measure.
                var fpsAssumption = sampledFPSMean - sampledFPSDeviation;

                // Uses mean minus deviation. Example: mean 40 and deviation 10 give 30, which is
                // not below 30, so a Normal start stays Normal; mean 25 and deviation 3 give 22,
                // which drops to Low at 0.75 scale.
                if(initialDeviceQuality == DeviceQuality.VeryLow || fpsAssumption < 20.0)
                {   
                    screenSize = SIZE_ADJUST_VERY_SMALL;
                    deviceQuality = DeviceQuality.VeryLow;
                    // Each tier caps the startup anti-aliasing level and never raises it.
                    QualitySettings.antiAliasing = Mathf.Min(initialAAQuality, 0);
                }
				else if(initialDeviceQuality == DeviceQuality.Low || fpsAssumption < 30.0)
                {
					screenSize = SIZE_ADJUST_SMALL;
                    deviceQuality = DeviceQuality.Low;
                    QualitySettings.antiAliasing = Mathf.Min(initialAAQuality, 2);
                }
                else
                {
                    screenSize = SIZE_ADJUST_NORMAL;
                    deviceQuality = DeviceQuality.Normal;
                    QualitySettings.antiAliasing = Mathf.Min(initialAAQuality, 4);
                }
            }

            // Also runs without any sampling, and then reapplies the current scale to the startup
            // resolution.
            SetResolution((int)(initialScreenSize.x * screenSize), (int)(initialScreenSize.y * screenSize));

            Logger.Log("SetSampledQuality " + sampledFPSMean + " fps, " + sampledFPSDeviation + " dev, " + deviceQuality + ", " + screenSize + " (" + SystemInfo.deviceModel + ")");
            
            latestSampleApplied = true;
        }
    }

    private void SetResolution(int width, int height)
    {
        Screen.SetResolution(width, height, true);
    }
    
}
