namespace alleBex {
    internal struct ViewScheduleKeys {
        
        public const string DimensionsKey = "Dimensions";
        
        public const string ScheduleKey = "Schedule";
        
        public const string NumberTagsKey = "NumberTags";
        
        public const string NumberTagIgnoreIdKey = "NumberTagIgnoreId's";
        
        public const string PlaceOnSheetKey = "PlaceOnSheet";
        
        public const string ScaleToFitKey = "Scale to Fit";
        
        public const string DetailNumberKey = "Detail Number";
        
        public const string CreateViewKey = "CreateView";
        
        public const string ScheduleTypeKey = "Schedule Type";
        
        public const string ScheduleToCopyKey = "Schedule to Copy";
        
        public const string ViewLabelKey = "View Label";
        
        public const string ViewNameKey = "View Name";
        
        public const string ViewTitleKey = "View Title";
        
        public const string ViewTemplateKey = "View Template";
        
        public const string ViewTypeKey = "View Type";
        
        public const string ViewStartStopKey = "View Start/Stop";
        
        public const string StartKey = "Start";
        
        public const string StopKey = "Stop";
    }
}
