-- No schema change from 1.5.0.8 to 1.5.0.9.
SELECT COUNT(*) FROM Version;
