-- No schema change from 1.3.0.8 to 1.3.0.9.
SELECT COUNT(*) FROM Version;
